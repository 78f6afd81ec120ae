// Stand-in for the outside mail server: a local SMTP server on 127.0.0.1:587 with STARTTLS and
// AUTH that accepts any user name and password and writes each message, as received, to mail/.
const fs = require('fs');
const path = require('path');
const { SMTPServer } = require('smtp-server');

const mailDir = path.join(__dirname, 'mail');
fs.mkdirSync(mailDir, { recursive: true });

const server = new SMTPServer({
  key: fs.readFileSync(path.join(__dirname, 'key.pem')),
  cert: fs.readFileSync(path.join(__dirname, 'cert.pem')),
  // Mono's SmtpClient negotiates TLS 1.0.
  minVersion: 'TLSv1',
  ciphers: 'DEFAULT:@SECLEVEL=0',
  authMethods: ['PLAIN', 'LOGIN'],
  onAuth(auth, session, callback) {
    callback(null, { user: auth.username });
  },
  onData(stream, session, callback) {
    const file = path.join(mailDir, Date.now() + '-' + session.id + '.eml');
    const out = fs.createWriteStream(file);
    stream.pipe(out);
    out.on('finish', () => callback());
  },
});

server.on('error', (err) => console.error(err.message));
server.listen(587, '127.0.0.1', () => console.log('smtp stand-in on 127.0.0.1:587'));
