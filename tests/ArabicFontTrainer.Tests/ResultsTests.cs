/*
 * These tests drive the viewResult form as a learner would, through LogIn, against pictures and a
 * results.txt written into Draw.SAVED_RESULTS. OpenAsAli builds the same fixture for every test:
 * four blank GIFs, a copy of ali2.gif in the temp folder named in ali2's line, and four
 * comma-separated lines for two learners. Each test then selects or checks entries in the form's
 * checked list and clicks its buttons. It then checks the list, the files on disk, results.txt,
 * Ui.Messages, and, for sending, the files that appear in the stubs/smtp/mail folder.
 */
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace ArabicFontTrainer.Tests
{
    public class ResultsTests
    {
        /// <summary>
        /// Outside is a second copy of ali2.gif, kept outside Results/ and named in ali2's line, so
        /// the delete test can check that this extra file goes too.
        /// </summary>
        static readonly string Outside = Path.Combine(Path.GetTempPath(), "ali2.gif");

        // Two learners' pictures in Results/, then LogIn as ali and its Results button.
        static viewResult OpenAsAli()
        {
            foreach (string name in new[] { "ali1.gif", "ali2.gif", "ali3.gif", "sara1.gif" })
                using (Bitmap picture = new Bitmap(60, 40))
                    picture.Save(Draw.SAVED_RESULTS + name, ImageFormat.Gif);
            File.Copy(Draw.SAVED_RESULTS + "ali2.gif", Outside, true);
            // Fields per line are learner, day, picture, extra file (a single space when there is
            // none), grade and notes. A grade of -1 is expected to show as "No grades to display".
            File.WriteAllLines(Draw.SAVED_RESULTS + "results.txt", new[] {
                "ali,2026-12-01,ali1.gif, ,80,good start",
                "sara,2026-12-01,sara1.gif, ,70,more practice",
                "ali,2026-12-02,ali2.gif," + Outside + ",-1,not assessed",
                "ali,2026-12-03,ali3.gif, ,95,very good" }, Encoding.GetEncoding("windows-1256"));
            LogIn logIn = new LogIn();
            logIn.Show();
            ((TextBox)Ui.Get(logIn, "userNameTextBox")).Text = "ali";
            Ui.Click(logIn, "resultsButton");
            // Only a form not yet disposed counts, and Single fails unless exactly one such
            // viewResult is open.
            return Application.OpenForms.OfType<viewResult>().Single(f => !f.IsDisposed);
        }

        static CheckedListBox List(viewResult results)
        {
            // The form's checked list of picture names, reached through its private field.
            return (CheckedListBox)Ui.Get(results, "imagesNamesCheckedListBox");
        }

        [Fact]
        public void ResultsListOnlyTheLearnersPicturesWithGradeAndNotes()
        {
            Ui.Run(() =>
            {
                viewResult results = OpenAsAli();
                // sara1.gif is left out: only lines whose learner field is ali are listed, in file
                // order.
                Assert.Equal(new[] { "ali1.gif", "ali2.gif", "ali3.gif" }, results.imagesNames.Cast<string>());
                Assert.Equal(3, List(results).Items.Count);
                // Selecting an entry fills the grade, the notes and the picture from that entry's
                // results line.
                List(results).SelectedIndex = 0;
                Assert.Equal("80", ((TextBox)Ui.Get(results, "gradeTextBox")).Text);
                Assert.Equal("good start", ((RichTextBox)Ui.Get(results, "notesRichTextBox")).Text);
                Assert.NotNull(((PictureBox)Ui.Get(results, "userImPictureBox")).Image);
                List(results).SelectedIndex = 1;
                Assert.Contains("No grades to display", ((TextBox)Ui.Get(results, "gradeTextBox")).Text);
            });
            Assert.Empty(Ui.Messages);
        }

        [Fact]
        public void DeleteRemovesTheCheckedPicturesAndKeepsOtherLearnersLines()
        {
            Ui.Run(() =>
            {
                viewResult results = OpenAsAli();
                List(results).SelectedIndex = 0;
                // Entries 0 and 1 are ali1 and ali2. The Yes answer that Ui gives the confirmation
                // box lets the deletion go ahead.
                List(results).SetItemChecked(0, true);
                List(results).SetItemChecked(1, true);
                Ui.Click(results, "deleteButton");
                Assert.Equal(new[] { "ali3.gif" }, results.imagesNames.Cast<string>());
                Assert.Equal(1, List(results).Items.Count);
                Assert.False(File.Exists(Draw.SAVED_RESULTS + "ali1.gif"));
                Assert.False(File.Exists(Draw.SAVED_RESULTS + "ali2.gif"));
                // Outside is the extra file named in ali2's line, so deleting that entry removes
                // it as well.
                Assert.False(File.Exists(Outside));
                // results.txt keeps sara's line and ali3's, in their original order, and loses
                // only the two deleted entries.
                Assert.Equal(new[] { "sara,2026-12-01,sara1.gif, ,70,more practice", "ali,2026-12-03,ali3.gif, ,95,very good" },
                    File.ReadAllLines(Draw.SAVED_RESULTS + "results.txt"));
            });
            Assert.Contains(Ui.Messages, m => m.Contains("Are you sure you want to delete"));
        }

        [Fact]
        public void SendDeliversTheCheckedPicturesToTheMailServer()
        {
            // The search climbs from the test assembly's folder until it finds a parent that
            // contains stubs. The mail folder under it is where the test expects each sent message
            // to appear as a file.
            string mail = Path.GetDirectoryName(typeof(ResultsTests).Assembly.Location);
            while (!Directory.Exists(Path.Combine(mail, "stubs")))
                mail = Path.GetDirectoryName(mail);
            mail = Path.Combine(mail, "stubs", "smtp", "mail");
            // Counting the files first lets the test find the one message this run adds.
            int before = Directory.GetFiles(mail).Length;
            Ui.Run(() =>
            {
                viewResult results = OpenAsAli();
                List(results).SetItemChecked(0, true);
                // Entries 0 and 2 are ali1 and ali3. Their list indices and grades appear in the
                // body as "Number: 0 grade:80" and "Number: 2 grade:95".
                List(results).SetItemChecked(2, true);
                Ui.Click(results, "sendMessageBttn");
                // The sent pictures are no longer held open.
                using (new FileStream(Draw.SAVED_RESULTS + "ali1.gif", FileMode.Open, FileAccess.ReadWrite, FileShare.None)) { }
            });
            Assert.Contains(Ui.Messages, m => m.Contains("Sent successfully"));
            // Sorting by name and taking the last file assumes the new message's name sorts after
            // the earlier ones.
            string[] sent = Directory.GetFiles(mail).OrderBy(f => f).ToArray();
            Assert.Equal(before + 1, sent.Length);
            string message = File.ReadAllText(sent.Last());
            Assert.Contains("Subject: From: ali", message);
            Assert.Contains("filename=ali1.gif", message);
            Assert.Contains("filename=ali3.gif", message);
            Assert.Contains("Number: 0 grade:80", message);
            Assert.Contains("Number: 2 grade:95", message);
        }
    }
}
