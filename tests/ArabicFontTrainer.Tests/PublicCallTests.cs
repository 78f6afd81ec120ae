/*
 * These tests call public methods of ImageProcessing, Draw and ReadData directly, using pictures
 * built in memory or files written to the temp folder. Triangle and Dark make and measure
 * black-on-white bitmaps. Painted hooks a PictureBox's Paint event to Draw.drawObject, so the box
 * paints whatever draw.picBox2BufferedPoints holds at that moment. The tests that need forms run
 * inside Ui.Run, which gives them an STA thread, the program's folder as current directory and
 * automatic answers to message boxes. Afterwards each of those tests checks Ui.Messages to see
 * which boxes appeared.
 */
using System.Collections;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace ArabicFontTrainer.Tests
{
    public class PublicCallTests
    {
        /// <summary>
        /// Fills a white width-by-height bitmap with a black polygon through the given corners. The
        /// bitmap is returned undisposed.
        /// </summary>
        static Bitmap Triangle(int width, int height, params Point[] corners)
        {
            Bitmap bm = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(bm))
            {
                g.Clear(Color.White);
                g.FillPolygon(Brushes.Black, corners);
            }
            return bm;
        }

        /// <summary>
        /// Counts the pixels whose red channel is below 128, a rough measure of ink on a
        /// black-and-white picture. Every pixel is read with GetPixel.
        /// </summary>
        static int Dark(Bitmap bm)
        {
            int dark = 0;
            for (int x = 0; x < bm.Width; x++)
                for (int y = 0; y < bm.Height; y++)
                    if (bm.GetPixel(x, y).R < 128)
                        dark++;
            return dark;
        }

        // A picture box that paints the buffered points, as Level1's Paint handlers do.
        static PictureBox Painted(Draw draw)
        {
            PictureBox picBox = new PictureBox();
            // The handler reads the field at each paint, so points buffered after the box is
            // created are still drawn. It uses the same red line pen the tests pass to Draw, with
            // a scale of 1f.
            picBox.Paint += (s, e) => draw.drawObject(draw.picBox2BufferedPoints, Draw.FONT_FOLDER_PATH + Draw.RED_LINE_BRUSH_PATH, e.Graphics, 1f);
            return picBox;
        }

        [Fact]
        public unsafe void CorrelationOfProfilesGradesADrawingAgainstTheReference()
        {
            ImageProcessing processing = new ImageProcessing();
            Bitmap reference = Triangle(60, 40, new Point(10, 5), new Point(50, 35), new Point(10, 35));
            // The same triangle elsewhere in a larger picture, and the triangle upside down.
            Bitmap moved = Triangle(70, 50, new Point(15, 8), new Point(55, 38), new Point(15, 38));
            Bitmap flipped = Triangle(60, 40, new Point(10, 35), new Point(50, 5), new Point(10, 5));
            // The returned buffer is unmanaged, one byte per pixel in row-major order with row
            // width 70. Index 0 is the white top-left corner. Index 30*70+16 is row 30, column 16:
            // at y=30 the triangle spans x from 15 to about 44, so that pixel is black.
            byte* grey = processing.getGreyScaledImage(moved);
            Assert.Equal(255, grey[0]);
            Assert.Equal(0, grey[30 * 70 + 16]);
            // The test frees the buffer itself once the two pixels are checked.
            Marshal.FreeHGlobal((System.IntPtr)grey);
            // For "hor" the sizes are passed as width then height; for "ver" they are swapped, so
            // the 60x40 picture goes in as 40, 60. A shifted copy on a larger canvas still scores
            // 99 to 100, so the score does not depend on position or blank margin.
            Assert.InRange(processing.getCorrCoef("hor", 60, 40, reference, 70, 50, moved), 99, 100);
            Assert.InRange(processing.getCorrCoef("ver", 40, 60, reference, 50, 70, moved), 99, 100);
            // Rows reversed: a negative correlation gives 0; columns are the same.
            Assert.Equal(0, processing.getCorrCoef("hor", 60, 40, reference, 60, 40, flipped));
            Assert.InRange(processing.getCorrCoef("ver", 40, 60, reference, 40, 60, flipped), 99, 100);
            // Leading and trailing zeros are trimmed from a projection: { 0, 0, 3, 5, 0 } loses
            // two zeros in front and one behind, leaving { 3, 5 }.
            Assert.Equal(new ArrayList { 3, 5 }, processing.projCrop(new ArrayList { 0, 0, 3, 5, 0 }));
        }

        [Fact]
        public void DrawAndSaveWritesThePictureOfTheLetter()
        {
            Ui.Run(() =>
            {
                Draw draw = new Draw();
                PictureBox picBox = Painted(draw);
                string folder = Path.GetTempPath();
                // Deleting any earlier saved.gif means the file opened below can only have come
                // from this call.
                File.Delete(folder + "saved.gif");
                // The arguments are the pen image, the pen name, the letter, the painted box and a
                // fresh panel. The picture is saved into folder under the name "saved", and the
                // test reads it back with a .gif extension.
                draw.drawAndSaveObjects(Draw.FONT_FOLDER_PATH + Draw.RED_LINE_BRUSH_PATH, "Thick", "ب", picBox, new Panel(), null, "saved", folder);
                // Disposing the bitmap releases the file so later runs can delete it.
                using (Bitmap saved = new Bitmap(folder + "saved.gif"))
                {
                    // The saved size is the letter's maxX and maxY plus one brush width or height
                    // on each side, hence the factor 2.
                    Assert.Equal(new Size(Draw.LINE_BRUSH_WIDTH * 2 + draw.readDataObj.maxX, Draw.LINE_BRUSH_HEIGHT * 2 + draw.readDataObj.maxY), saved.Size);
                    Assert.True(Dark(saved) > 500);
                }
                PictureBox shown = Painted(draw);
                // The second box is given the drawing area's size before getDrawnLetter captures
                // it. The captured image must hold more than 500 dark pixels.
                shown.Size = new Size(Draw.picBoxWidth, Draw.picBoxHeight);
                Assert.True(Dark(Draw.getDrawnLetter(shown)) > 500);
            });
            Assert.Empty(Ui.Messages);
        }

        [Fact]
        public void ModifiedDrawingIsCroppedStretchedCentredAndGetsItsFrameAndCursor()
        {
            Ui.Run(() =>
            {
                Draw draw = new Draw();
                PictureBox picBox = Painted(draw), pictureBox1 = new PictureBox();
                Panel panel1 = new Panel(), drawPanel = new Panel();
                // Removing temp.gif first ensures the file read below is the one
                // drawModifiedObject writes.
                File.Delete(Draw.TEMP_PATH + "temp.gif");
                // picBox is passed by ref. After the call, the test expects it to be exactly twice
                // temp.gif's size, matching the 2f scale.
                draw.drawModifiedObject(Draw.FONT_FOLDER_PATH + Draw.RED_LINE_BRUSH_PATH, "Thick", "ب", ref picBox, pictureBox1, panel1, drawPanel, null, 2f);
                using (Bitmap temp = new Bitmap(Draw.TEMP_PATH + "temp.gif"))
                {
                    Assert.True(Dark(temp) > 500);
                    Assert.Equal(new Size(temp.Width * 2, temp.Height * 2), picBox.Size);
                }
                // drawPanel is centred in the drawing area by adding half the spare room to the
                // area's origin. For example, a 400-wide area holding a 300-wide box puts the
                // panel 50 pixels in from picBoxLeft.
                Assert.Equal(Draw.picBoxLeft + (Draw.picBoxWidth - picBox.Width) / 2, drawPanel.Left);
                Assert.Equal(Draw.picBoxTop + (Draw.picBoxHeight - picBox.Height) / 2, drawPanel.Top);
                // panel1 must end up with exactly drawPanel's bounds.
                Assert.Equal(drawPanel.Bounds, panel1.Bounds);

                // The cursor lands on the first point of the stretched picture.
                ReadData points = draw.readDataObj;
                // cropX is the offset taken off raw point coordinates before the 2x stretch: half
                // the spare width left after the points' span and four brush widths. With minX 10,
                // maxX 110, picBoxWidth 400 and brush width 20, it is (10 + 400 - 80 - 110) / 2 =
                // 110.
                int cropX = (points.minX + Draw.picBoxWidth - Draw.LINE_BRUSH_WIDTH * 4 - points.maxX) / 2;
                int cropY = (points.minY + Draw.picBoxHeight - Draw.LINE_BRUSH_HEIGHT * 4 - points.maxY) / 2;
                // This blank bitmap of the box's size is only a surface for drawCursorPoint and
                // drawRectangle to paint on.
                Bitmap shown = new Bitmap(picBox.Width, picBox.Height);
                using (Graphics g = Graphics.FromImage(shown))
                {
                    int x, y;
                    // drawCursorPoint reports through x and y where it drew. The ranges below
                    // allow 3 pixels either side of the first point, shifted by the crop offsets
                    // and doubled.
                    draw.drawCursorPoint("Thick", picBox, g, 2f, out x, out y);
                    Assert.InRange(x, ((int)points.Xs[0] - cropX) * 2 - 3, ((int)points.Xs[0] - cropX) * 2 + 3);
                    Assert.InRange(y, ((int)points.Ys[0] - cropY) * 2 - 3, ((int)points.Ys[0] - cropY) * 2 + 3);
                    Assert.Equal(Color.Red.ToArgb(), shown.GetPixel(x, y).ToArgb());

                    // Both the returned frame and Draw.boundaryRect need a cast to Rectangle, and
                    // the test expects them to be the same frame.
                    Rectangle frame = (Rectangle)Draw.drawRectangle(picBox, g, points.minX, points.minY, points.maxX, points.maxY, 2f);
                    Assert.Equal(frame, (Rectangle)Draw.boundaryRect);
                    // The frame must be strictly larger than the doubled span of the points in
                    // both directions, leaving a margin around the letter.
                    Assert.True(frame.Width > (points.maxX - points.minX) * 2 && frame.Height > (points.maxY - points.minY) * 2);
                    Assert.InRange(frame.Left + frame.Width / 2, picBox.Width / 2 - 10, picBox.Width / 2 + 10);
                    Assert.Equal(0, shown.GetPixel(frame.Right, frame.Top + frame.Height / 2).G);
                }
            });
            Assert.Empty(Ui.Messages);
        }

        [Fact]
        public void FontsAndObjectFileNamesAreReadFromTheirFiles()
        {
            Ui.Run(() =>
            {
                // Both data files are written in the windows-1256 Arabic code page.
                Encoding arabic = Encoding.GetEncoding("windows-1256");
                string folder = Path.GetTempPath();
                // Each font line is name:label. The labels after the colon are returned, and the
                // names before it fill the combo box in file order.
                File.WriteAllLines(folder + "fonts.txt", new[] { "Ruqaa:رقعة", "Naskh:نسخ" }, arabic);
                ComboBox fonts = new ComboBox();
                Assert.Equal(new ArrayList { "رقعة", "نسخ" }, ReadData.getAvailableFonts(ref fonts, folder + "fonts.txt"));
                Assert.Equal(new object[] { "Ruqaa", "Naskh" }, new ArrayList(fonts.Items).ToArray());
                // With the file gone, the call returns an empty list and raises exactly one
                // message whose text contains "Missing File".
                File.Delete(folder + "nofonts.txt");
                Assert.Empty(ReadData.getAvailableFonts(ref fonts, folder + "nofonts.txt"));
                Assert.Contains("Missing File", Assert.Single(Ui.Messages));

                // Object lines have four colon-separated fields. The repeated baab line under a
                // different first field is expected only once, so the names come back as baab,
                // naab and their Arabic words fill objects.
                File.WriteAllLines(folder + "objects.txt", new[] { "1:baab:باب:door", "1:naab:ناب:tooth", "2:baab:باب:door" }, arabic);
                // Deleting FilesNames.txt first means its content afterwards comes wholly from
                // this call: each name followed by a comma.
                File.Delete(folder + "FilesNames.txt");
                ArrayList objects = new ArrayList();
                Assert.Equal(new ArrayList { "baab", "naab" }, ReadData.getObjectsFileNames(folder + "objects.txt", ref objects, folder));
                Assert.Equal(new ArrayList { "باب", "ناب" }, objects);
                Assert.Equal("baab,naab,", File.ReadAllText(folder + "FilesNames.txt"));
            });
            // The single message is the Missing File box raised inside the run.
            Assert.Single(Ui.Messages);
        }
    }
}
