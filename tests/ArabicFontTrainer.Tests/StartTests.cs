/*
 * LogIn should hand control to Level1 for each of three buttons, and to viewResult, hiding itself
 * until the opened form's back handler runs. For each Level1, the test checks the type value the
 * button sets and that MainFormPtr is the same LogIn. For viewResult, it checks that prevlogInPtr
 * and level2Ptr both refer to it and that the typed user name comes through.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ArabicFontTrainer.Tests
{
    public class StartTests
    {
        [Fact]
        public void LogInOpensEachFormAndBackShowsItAgain()
        {
            Ui.Run(() =>
            {
                LogIn logIn = new LogIn();
                logIn.Show();
                ((TextBox)Ui.Get(logIn, "userNameTextBox")).Text = "learner";
                // Each tuple pairs a button field with the type value Level1 is expected to hold
                // after that button is clicked.
                foreach (var button in new[] { ("lettersButton", "L"), ("wordsButton", "W"), ("sentencesButton", "S") })
                {
                    Ui.Click(logIn, button.Item1);
                    Level1 level1 = Application.OpenForms.OfType<Level1>().Single(f => !f.IsDisposed);
                    Assert.Equal(button.Item2, level1.type);
                    Assert.Same(logIn, level1.MainFormPtr);
                    Assert.False(logIn.Visible);
                    // backPictureBox_Click is not a Button field, so Ui.Click invokes it as a
                    // handler with the form as sender.
                    Ui.Click(level1, "backPictureBox_Click");
                    Assert.True(logIn.Visible);
                }
                Ui.Click(logIn, "resultsButton");
                viewResult results = Application.OpenForms.OfType<viewResult>().Single();
                Assert.Same(logIn, results.prevlogInPtr);
                Assert.Same(logIn, results.level2Ptr);
                Assert.Equal("learner", results.prevlogInPtr.userName);
                Assert.False(logIn.Visible);
                Ui.Click(results, "backPictureBox_Click");
                Assert.True(logIn.Visible);
            });
            // Other message boxes are tolerated, but none about a missing file or an unknown
            // error.
            Assert.DoesNotContain(Ui.Messages, m => m.Contains("Missing File") || m.Contains("Unknown Error"));
        }
    }
}
