/*
 * Every UI test goes through these helpers. Run sets the test assembly's folder as current
 * directory, and a WinForms timer on the same thread closes message boxes while the body runs. Get
 * and Call reach private fields and methods by reflection, and Click presses a Button field or
 * invokes a handler by name. Pump drains the message queue so a click's effects are in place
 * before the test continues. Parallel runs are switched off for the assembly because Messages is
 * one static list and the current directory is process-wide.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ArabicFontTrainer.Tests
{
    /// <summary>
    /// Runs a test's body on an STA thread in the program's data folder, and answers each message
    /// box it opens: Messages gets "caption|text" of each, and answer picks the button.
    /// </summary>
    public static class Ui
    {
        /// <summary>
        /// Run clears this list at its start, so it holds only the boxes seen in the latest run.
        /// </summary>
        public static List<string> Messages = new List<string>();

        /// <summary>
        /// answer receives each "caption|text" and returns the button. Without it, every box gets
        /// Yes.
        /// </summary>
        public static void Run(Action body, Func<string, DialogResult> answer = null)
        {
            Exception error = null;
            Messages.Clear();
            Thread thread = new Thread(() =>
            {
                // Relative data paths used by the program then resolve against the build output
                // folder.
                Environment.CurrentDirectory = Path.GetDirectoryName(typeof(Ui).Assembly.Location);
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
                timer.Interval = 50;
                // A WinForms timer only ticks while its thread processes messages, as it does
                // inside a modal box's loop or in Pump. That is when an open box is found, read
                // through its msgbox_text field and closed by setting DialogResult.
                timer.Tick += (s, e) =>
                {
                    // The open forms are copied first because closing a box changes the collection
                    // during the loop.
                    foreach (Form form in new List<Form>(Application.OpenForms.Cast()))
                        if (form.GetType().Name == "MessageBoxForm" && form.Visible)
                        {
                            string message = form.Text + "|" + Get(form, "msgbox_text");
                            Messages.Add(message);
                            form.DialogResult = answer != null ? answer(message) : DialogResult.Yes;
                        }
                };
                timer.Start();
                // An exception in body is kept and rethrown on the test thread after Join, since
                // one left unhandled on this thread would not fail the test.
                try { body(); }
                catch (Exception e) { error = e; }
                timer.Stop();
                // All forms still open are disposed so the next test starts without them.
                foreach (Form form in new List<Form>(Application.OpenForms.Cast()))
                    form.Dispose();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            if (error != null)
                throw new Exception(error.Message, error);
        }

        /// <summary>
        /// FormCollection enumerates only as plain objects; this yields each item as a Form so LINQ
        /// can be used.
        /// </summary>
        static IEnumerable<Form> Cast(this FormCollection forms)
        {
            foreach (Form form in forms)
                yield return form;
        }

        /// <summary>Opens Level1 the way the learner does: LogIn, then the named button.</summary>
        public static Level1 OpenLevel1(string button)
        {
            LogIn logIn = new LogIn();
            logIn.Show();
            Click(logIn, button);
            return Application.OpenForms.OfType<Level1>().Single(f => !f.IsDisposed);
        }

        /// <summary>Lets the forms handle what is queued, for about ms milliseconds.</summary>
        public static void Pump(int ms = 100)
        {
            // DoEvents runs queued messages, including the box-closing timer, and the short sleep
            // keeps the loop from spinning hard.
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            do { Application.DoEvents(); Thread.Sleep(5); } while (DateTime.Now < end);
        }

        public static object Get(object obj, string name)
        {
            // The search walks up the base types because GetField does not return private fields
            // declared on a base class.
            for (Type t = obj.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo field = t.GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
                if (field != null)
                    return field.GetValue(obj);
            }
            throw new MissingFieldException(name);
        }

        public static object Call(object obj, string name, params object[] args)
        {
            // The method is found by name alone, so an overloaded name makes GetMethod throw.
            return obj.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(obj, args);
        }

        /// <summary>Clicks the named button or calls the named Click handler of a form.</summary>
        public static void Click(Form form, string name)
        {
            // Only a non-public instance field declared on the form's own type is looked at. Any
            // other name is treated as a handler and called with the form as sender and empty
            // event args.
            object member = form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic) != null ? Get(form, name) : null;
            if (member is Button)
                ((Button)member).PerformClick();
            else
                Call(form, name, form, EventArgs.Empty);
            // Pumping lets work queued by the click, such as a newly shown form's events, run
            // before the test looks at it.
            Pump();
        }
    }
}
