/*
 * These tests cover words and sentences. In words mode, Level1 should list groups and their words,
 * report a missing words file while staying open, and keep its choices after a successful drawing.
 * Draw.init should join letter forms into one point list and leave space between words.
 * Lib.getFilesNames should pick the expected form and link for each letter position. Every shipped
 * word and sentence should fit its template image with both pens. Count reads point totals
 * straight from the form files, so the expectations follow the shipped data.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace ArabicFontTrainer.Tests
{
    public class WordTests
    {
        static Draw Load(string text, string pen = "Thick")
        {
            Draw draw = new Draw();
            // init must return true for every text used here. The text is the assertion message,
            // so a failure names it.
            Assert.True(draw.init(pen, text, new PictureBox(), Draw.picBoxWidth1, Draw.picBoxHeight1), text);
            return draw;
        }

        // Points of a form file, and how many of them belong to its main stroke.
        static int[] Count(string form)
        {
            // Each point is a line starting with a digit, and the end_main_part line closes the
            // main stroke. The result holds the total point count, then the count before that
            // marker. If the marker is absent, IndexOf gives -1 and Take(-1) counts nothing.
            string[] lines = File.ReadAllLines(Draw.FONT_FOLDER_PATH + Draw.LETTERS_POINTS_PATH + form + ".txt");
            int main = System.Array.IndexOf(lines, "end_main_part");
            return new[] { lines.Count(l => char.IsDigit(l[0])), lines.Take(main).Count(l => char.IsDigit(l[0])) };
        }

        [Fact]
        public void WordsListsTheGroupsAndTheChosenGroupsWords()
        {
            Ui.Run(() =>
            {
                Level1 level1 = Ui.OpenLevel1("wordsButton");
                ComboBox groups = (ComboBox)Ui.Get(level1, "groupsComboBox");
                ListBox examples = (ListBox)Ui.Get(level1, "examplesCheckedListBox");
                // The shipped words file holds two groups, and the first group's words are listed
                // on opening.
                Assert.Equal(2, groups.Items.Count);
                Assert.Equal(new[] { "باب", "ناب", "تاب" }, ((ArrayList)Ui.Get(level1, "words")).Cast<string>());
                Assert.StartsWith("باب", (string)examples.Items[0]);
                groups.SelectedIndex = 1;
                Assert.Equal(new[] { "دار", "ورد", "زاد" }, ((ArrayList)Ui.Get(level1, "words")).Cast<string>());
                // bgfilesNames runs parallel to words, one file name per word.
                Assert.Equal(new[] { "daar", "ward", "zaad" }, ((ArrayList)Ui.Get(level1, "bgfilesNames")).Cast<string>());
                Assert.Equal(3, examples.Items.Count);
            });
            Assert.Empty(Ui.Messages);
        }

        [Fact]
        public void AMissingWordsFileIsReportedAndTheFormStaysOpen()
        {
            string words = Draw.FONT_FOLDER_PATH + Draw.WordsInfoPath + "words.txt";
            Ui.Run(() =>
            {
                // The file is moved aside and always moved back in finally, so a failing assertion
                // still leaves the data in place.
                File.Move(words, words + ".away");
                try
                {
                    Level1 level1 = Ui.OpenLevel1("wordsButton");
                    Assert.True(level1.Visible);
                    Assert.Empty((ArrayList)Ui.Get(level1, "words"));
                }
                finally
                {
                    File.Move(words + ".away", words);
                }
            });
            // Exactly one box was raised, and it names the missing file.
            Assert.Contains("Missing File", Assert.Single(Ui.Messages));
        }

        [Fact]
        public void AClickOnTheFormAfterASuccessKeepsTheChosenGroupAndWord()
        {
            Ui.Run(() =>
            {
                Level1 level1 = Ui.OpenLevel1("wordsButton");
                ComboBox groups = (ComboBox)Ui.Get(level1, "groupsComboBox");
                ListBox examples = (ListBox)Ui.Get(level1, "examplesCheckedListBox");
                groups.SelectedIndex = 1;
                examples.SelectedIndex = 1;
                Ui.Click(level1, "startDrawBtn");
                ReadData points = ((Draw)Ui.Get(level1, "drawObj1")).readDataObj;
                // The mouse-down is sent with a null sender and the left button at 0,0, then every
                // point of the chosen word is traced in order through LetterTests.Move.
                Ui.Call(level1, "pictureBox1_MouseDown", null, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                for (int i = 0; i < points.Xs.Count; i++)
                    LetterTests.Move(level1, (int)points.Xs[i], (int)points.Ys[i]);
                // Pumping lets the success box appear and be recorded before it is checked.
                Ui.Pump();
                Assert.Contains("You accomplished yuor drawing successfully", Ui.Messages.Last());
                // OnClick is the form's own click. Afterwards the group list still has two items
                // and both selections are unchanged.
                Ui.Call(level1, "OnClick", EventArgs.Empty);
                Assert.Equal(2, groups.Items.Count);
                Assert.Equal(1, groups.SelectedIndex);
                Assert.Equal(1, examples.SelectedIndex);
            });
        }

        [Fact]
        public void JoinedWordIsOneDrawingWhosePiecesTouch()
        {
            Ui.Run(() =>
            {
                ReadData word = Load("باب").readDataObj;
                int[] start = Count("baa_start"), end = Count("alef_end");
                // Three forms make up the word, and baa_start's points come first. Index
                // start[1]-1 is the last main-stroke point of baa_start, and index start[0] is the
                // first point after all of baa_start. If baa_start had 40 points with 30 before
                // end_main_part, points 29 and 40 must coincide.
                Assert.Equal(start[0] + end[0] + Count("baa")[0], word.Xs.Count);
                // alef_end's first point lands on baa_start's join point.
                Assert.Equal(word.Xs[start[1] - 1], word.Xs[start[0]]);
                Assert.Equal(word.Ys[start[1] - 1], word.Ys[start[0]]);
            });
        }

        [Fact]
        public void SentenceKeepsTheGapBetweenItsWords()
        {
            Ui.Run(() =>
            {
                ReadData sentence = Load("باب دار").readDataObj;
                // The first word's points come first in the list, so its count splits the
                // sentence. The first word sits on the right, so the gap is its leftmost x minus
                // the second word's rightmost x, and it must be at least 50.
                int first = Count("baa_start")[0] + Count("alef_end")[0] + Count("baa")[0];
                int firstLeft = sentence.Xs.Cast<int>().Take(first).Min();
                int secondRight = sentence.Xs.Cast<int>().Skip(first).Max();
                Assert.True(firstLeft - secondRight >= 50, (firstLeft - secondRight).ToString());
            });
        }

        // The form names and link types that getFilesNames gives each piece of a text.
        static string[] Forms(string text)
        {
            ArrayList links;
            // The second argument is an empty string, and links comes back with one entry per
            // returned file name.
            ArrayList files = Lib.getFilesNames(text, "", out links);
            // Each entry reads as the form's file name without extension, a colon and the link
            // constant.
            return files.Cast<string>().Select((f, i) => Path.GetFileNameWithoutExtension(f) + ":" + links[i]).ToArray();
        }

        [Fact]
        public void ALoneLetterOrOneBeforeASpaceLinksToNothingOnItsLeft()
        {
            // Each of these letters standing alone must map to its plain form from Lib.getLetter
            // with No_LINK.
            foreach (string letter in new[] { "ب", "ه", "ج", "س", "ك", "ل", "م" })
                Assert.Equal(new[] { Lib.getLetter(letter) + ":" + Lib.No_LINK }, Forms(letter));
            Assert.Equal("haa:" + Lib.No_LINK, Forms("ه ب")[0]);
            Assert.Equal("meem:" + Lib.No_LINK, Forms("م ب")[0]);
            // In "به ب" the haa follows baa in the same word and ends it, so it takes its end form
            // and links only to the right.
            Assert.Equal("haa_end:" + Lib.RIGHT_SEQUENTIAL_LINK, Forms("به ب")[1]);
        }

        [Fact]
        public void StartAndMiddleFormsLinkToTheLetterOnTheirLeft()
        {
            Assert.Equal("seen_start:" + Lib.LEFT_SEQUENTIAL_LINK, Forms("سب")[0]);
            // A letter between two others takes its middle form and links on both sides.
            Assert.Equal("lam_middle:" + Lib.LEFT_RIGHT_SEQUENTIAL_LINK, Forms("بلب")[1]);
            // Before yaa, sad takes a start form of its own.
            Assert.Equal("sad_start_before_yaa:" + Lib.LEFT_SEQUENTIAL_LINK, Forms("صي")[0]);
        }

        [Fact]
        public void EveryShippedWordAndSentenceLoadsInsideItsTemplate()
        {
            Ui.Run(() =>
            {
                Encoding arabic = Encoding.GetEncoding("windows-1256");
                // Lines in both files are colon-separated, with the file name in the second field
                // and the text in the third. Each entry carries the template folders for both
                // pens.
                var shipped = File.ReadAllLines(Draw.FONT_FOLDER_PATH + Draw.WordsInfoPath + "words.txt", arabic)
                    .Select(l => new { text = l.Split(':')[2], file = l.Split(':')[1], thick = Draw.DOTTED_THICK_WORDS_PATH, thin = Draw.DOTTED_THIN_WORDS_PATH })
                    .Concat(File.ReadAllLines(Draw.FONT_FOLDER_PATH + Draw.SentencesInfoPath + "sentences.txt", arabic)
                    .Select(l => new { text = l.Split(':')[2], file = l.Split(':')[1], thick = Draw.DOTTED_THICK_SENTENCES_PATH, thin = Draw.DOTTED_THIN_SENTENCES_PATH }));
                foreach (var item in shipped)
                    foreach (string pen in new[] { "Thick", "Thin" })
                    {
                        ReadData points = Load(item.text, pen).readDataObj;
                        using (Image template = Image.FromFile(Draw.FONT_FOLDER_PATH + (pen == "Thick" ? item.thick : item.thin) + item.file + ".gif"))
                        {
                            // The furthest point plus one brush size must stay inside the template
                            // in each direction, for both pens.
                            Assert.True(points.Xs.Cast<int>().Max() + Draw.LINE_BRUSH_WIDTH < template.Width, item.text);
                            Assert.True(points.Ys.Cast<int>().Max() + Draw.LINE_BRUSH_HEIGHT < template.Height, item.text);
                        }
                    }
                // The shipped files hold eight entries in all, which confirms the loops covered
                // them.
                Assert.Equal(8, shipped.Count());
            });
            Assert.Empty(Ui.Messages);
        }
    }
}
