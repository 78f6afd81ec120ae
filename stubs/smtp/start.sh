#!/usr/bin/env bash
# Starts the local SMTP stand-in (server.js) in the background: installs smtp-server, makes a fresh
# self-signed certificate for localhost (a subject of its own, so Mono's store keeps no older one in
# its place), has Mono trust it, and waits until port 587 answers.
set -euo pipefail
cd "$(dirname "$0")"
[ -d node_modules/smtp-server ] || npm install --no-audit --no-fund --silent
if ! (echo > /dev/tcp/127.0.0.1/587) 2>/dev/null; then
  openssl req -x509 -newkey rsa:2048 -nodes -days 365 -keyout key.pem -out cert.pem \
    -subj "/CN=localhost/O=smtp stand-in $(date +%s%N)" -addext subjectAltName=DNS:localhost,IP:127.0.0.1 2>/dev/null
  cert-sync --user cert.pem >/dev/null
  nohup node server.js > server.log 2>&1 &
  for i in $(seq 50); do (echo > /dev/tcp/127.0.0.1/587) 2>/dev/null && break; sleep 0.2; done
fi
