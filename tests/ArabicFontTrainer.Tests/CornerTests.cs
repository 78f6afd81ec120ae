using System.Collections;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Xunit;

namespace ArabicFontTrainer.Tests
{
    public class CornerTests
    {
        static Bitmap Picture(Color color, params Point[] shape)
        {
            Bitmap bm = new Bitmap(100, 100);
            using (Graphics g = Graphics.FromImage(bm))
            {
                g.Clear(Color.White);
                g.FillPolygon(new SolidBrush(color), shape);
            }
            return bm;
        }

        static readonly Point[] Square = { new Point(30, 30), new Point(70, 30), new Point(70, 70), new Point(30, 70) };

        // The centres of the corner groups that useFast finds, as the assessment uses them.
        static unsafe ArrayList Centres(string text, Bitmap bm)
        {
            Recognition recognition = new Recognition();
            int count;
            using (Graphics g = Graphics.FromImage(new Bitmap(100, 100)))
            {
                xy* corners = recognition.useFast(text, bm, new PictureBox(), g, 0, 0, &count, 1f);
                ArrayList centres = recognition.getGroupsCenters(recognition.getCornersGroups(corners, count));
                Marshal.FreeHGlobal((System.IntPtr)corners);
                return centres;
            }
        }

        [Fact]
        public void DrawingIsGradedByItsCornersAgainstTheReference()
        {
            Ui.Run(() =>
            {
                ArrayList reference = Centres("ب", Picture(Color.Black, Square));
                Assert.Equal(4, reference.Count);
                foreach (xyClass centre in reference)
                {
                    Assert.InRange(centre.x, 28, 72);
                    Assert.True(System.Math.Abs(centre.x - 30) <= 2 || System.Math.Abs(centre.x - 69) <= 2);
                    Assert.True(System.Math.Abs(centre.y - 30) <= 2 || System.Math.Abs(centre.y - 69) <= 2);
                }
                // The learner's triangle lacks the reference's fourth corner.
                ArrayList user = Centres("ب", Picture(Color.Black, Square[0], Square[1], Square[3]));
                Assessment assessment = new Assessment();
                assessment.getClosestCorners(user, reference);
                using (Graphics g = Graphics.FromImage(new Bitmap(100, 100)))
                {
                    float grade = assessment.displayDismatchedCorners(user, reference, 0, 0, g, g, null, null, 4);
                    Assert.Equal(1, assessment.getMissingCornersCnt());
                    Assert.Equal(75f, grade);
                }
            });
        }

        static xyClass At(int x, int y)
        {
            return new xyClass { x = x, y = y };
        }

        [Fact]
        public void EachCentreBeyondTheFirstOnACornerCountsAsOneExtra()
        {
            Ui.Run(() =>
            {
                // Three of the learner's centres lie at the first corner.
                ArrayList reference = new ArrayList { At(10, 10), At(50, 10), At(90, 10), At(10, 50), At(50, 50) };
                ArrayList user = new ArrayList { At(11, 10), At(10, 11), At(9, 10), At(50, 10), At(90, 10), At(10, 50), At(50, 50) };
                Assessment assessment = new Assessment();
                assessment.getClosestCorners(user, reference);
                using (Graphics g = Graphics.FromImage(new Bitmap(100, 100)))
                {
                    float grade = assessment.displayDismatchedCorners(user, reference, 0, 0, g, g, null, null, 4);
                    Assert.Equal(0, assessment.getMissingCornersCnt());
                    Assert.Equal(2, assessment.getExtraCornersCnt());
                    Assert.Equal(60f, grade);
                }
            });
        }

        [Fact]
        public void FastThresholdComesFromTheLettersLineAndDefaultsForAWord()
        {
            Ui.Run(() =>
            {
                // A faint square differs from white by 30: below the letter's threshold in
                // Fast/fastInfo.txt, above the default one that a word takes.
                Color faint = Color.FromArgb(225, 225, 225);
                Assert.Empty(Centres("ب", Picture(faint, Square)));
                Assert.Equal(4, Centres("باب", Picture(faint, Square)).Count);
            });
        }
    }
}
