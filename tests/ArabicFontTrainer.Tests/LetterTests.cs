using System.Collections;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ArabicFontTrainer.Tests
{
    public class LetterTests
    {
        static Level1 OpenLetter(string letter)
        {
            Level1 level1 = Ui.OpenLevel1("lettersButton");
            ((ComboBox)Ui.Get(level1, "lettersComboBox")).SelectedItem = letter;
            return level1;
        }

        static void WaitForDemo(Draw demo)
        {
            for (int i = 0; i < 500 && demo.myTimer.Enabled; i++)
                Ui.Pump(20);
        }

        internal static void Move(Level1 level1, int x, int y)
        {
            Ui.Call(level1, "pictureBox1_MouseMove", null, new MouseEventArgs(MouseButtons.Left, 0, x, y, 0));
        }

        [Fact]
        public void DemoDrawsEveryPointOfTheLetter()
        {
            Ui.Run(() =>
            {
                Level1 level1 = OpenLetter("ث");
                Ui.Click(level1, "startDemoBtn");
                Draw demo = (Draw)Ui.Get(level1, "drawObj2");
                WaitForDemo(demo);
                // The first tick stores the start point twice.
                Assert.Equal(demo.readDataObj.Xs.Count + 1, demo.picBox2BufferedPoints.Count);
                Assert.True(demo.readDataObj.Xs.Count > 40);
            });
            Assert.Empty(Ui.Messages);
        }

        [Fact]
        public void GoDuringTheDemoStartsNoSecondDemo()
        {
            Ui.Run(() =>
            {
                Level1 level1 = OpenLetter("ب");
                ((NumericUpDown)Ui.Get(level1, "speedNumericUpDown")).Value = 1;
                Ui.Click(level1, "startDemoBtn");
                Draw demo = (Draw)Ui.Get(level1, "drawObj2");
                System.Timers.Timer first = demo.myTimer;
                Ui.Click(level1, "startDemoBtn");
                Assert.Same(first, demo.myTimer);
                first.Enabled = false;
            });
        }

        [Fact]
        public void ASecondDemoStopsTheFirstOnesTimer()
        {
            Ui.Run(() =>
            {
                Draw demo = new Draw();
                demo.OnDemoBtnClick("ب", new PictureBox(), "Thick", Draw.FONT_FOLDER_PATH + Draw.RED_LINE_BRUSH_PATH, 1, null, true, Draw.picBoxWidth1, Draw.picBoxHeight1);
                System.Timers.Timer first = demo.myTimer;
                demo.OnDemoBtnClick("ب", new PictureBox(), "Thick", Draw.FONT_FOLDER_PATH + Draw.RED_LINE_BRUSH_PATH, 1, null, true, Draw.picBoxWidth1, Draw.picBoxHeight1);
                Assert.False(first.Enabled);
                demo.myTimer.Enabled = false;
            });
        }

        [Fact]
        public void TrainingReachesFullScoreOnlyWhenEveryPointIsVisited()
        {
            Ui.Run(() =>
            {
                Level1 level1 = OpenLetter("ج");
                Ui.Click(level1, "startDrawBtn");
                ReadData points = ((Draw)Ui.Get(level1, "drawObj1")).readDataObj;
                int count = points.Xs.Count;
                Ui.Call(level1, "pictureBox1_MouseDown", null, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                // Away from the start: a miss.
                Move(level1, (int)points.Xs[0] + 20, (int)points.Ys[0]);
                Assert.Equal(1, (int)Ui.Get(level1, "missCntr"));
                for (int i = 0; i < count / 2; i++)
                    Move(level1, (int)points.Xs[i], (int)points.Ys[i]);
                Ui.Click(level1, "button3");
                int share = (int)(Assessment.userScore / count * 100);
                Assert.InRange(share, 40, 60);
                Assert.Contains("You accomplished drawing " + share + "%", Ui.Messages.Last());
                for (int i = count / 2; i < count; i++)
                    Move(level1, (int)points.Xs[i], (int)points.Ys[i]);
                Ui.Pump();
                Assert.Equal(count, (int)Assessment.userScore);
                Assert.Contains("You accomplished yuor drawing successfully", Ui.Messages.Last());
            });
        }

        [Fact]
        public void ManyMissesShowTheHintToLowerTheAccuracy()
        {
            Ui.Run(() =>
            {
                Level1 level1 = OpenLetter("ب");
                Ui.Click(level1, "startDrawBtn");
                Ui.Call(level1, "pictureBox1_MouseDown", null, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                for (int i = 0; i < 11; i++)
                    Move(level1, 1, 1);
                ToolTip hint = (ToolTip)Ui.Get(level1, "picBoxToolTip");
                Assert.Contains("decrease accuracy", hint.GetToolTip((Control)Ui.Get(level1, "pictureBox1")));
            });
        }

        [Fact]
        public void TypedLetterGetsTheWarning()
        {
            Ui.Run(() =>
            {
                Level1 level1 = OpenLetter("ب");
                ComboBox letters = (ComboBox)Ui.Get(level1, "lettersComboBox");
                letters.SelectedIndex = -1;
                letters.Text = "بب";
                Ui.Click(level1, "startDrawBtn");
                Ui.Click(level1, "startDemoBtn");
                Ui.Click(level1, "pronounceBtn");
            });
            Assert.Equal(3, Ui.Messages.Count(m => m.Contains("Please choose a letter instead of typing it")));
        }

        [Fact]
        public void EveryLetterOfTheListHasItsPointsTemplateAndSound()
        {
            Ui.Run(() =>
            {
                Level1 level1 = OpenLetter("ب");
                foreach (string letter in ((ComboBox)Ui.Get(level1, "lettersComboBox")).Items)
                {
                    string name = Lib.getLetter(letter);
                    foreach (string pen in new[] { "Thick", "Thin" })
                    {
                        Draw draw = new Draw();
                        Assert.True(draw.init(pen, letter, new PictureBox(), Draw.picBoxWidth1, Draw.picBoxHeight1), letter);
                        ArrayList xs = draw.readDataObj.Xs, ys = draw.readDataObj.Ys;
                        Assert.True(xs.Count > 10, letter);
                        for (int i = 0; i < xs.Count; i++)
                        {
                            Assert.InRange((int)xs[i], 0, Draw.picBoxWidth1 - 1);
                            Assert.InRange((int)ys[i], 0, Draw.picBoxHeight1 - 1);
                        }
                        string dotted = pen == "Thick" ? Draw.DOTTED_THICK_LETTERS_PATH : Draw.DOTTED_THIN_LETTERS_PATH;
                        Assert.True(File.Exists(Draw.FONT_FOLDER_PATH + dotted + name + ".gif"), name);
                    }
                    Assert.True(File.Exists(Hints.SOUNDS_PATH + name + ".wav"), name);
                }
            });
            Assert.Empty(Ui.Messages);
        }
    }
}
