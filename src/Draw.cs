/*
 * Draws the stroke points of a letter, word or sentence onto WinForms controls. init chooses a
 * brush size and the point files from the Thin/Thick choice and the text length, then a new
 * ReadData loads the coordinates into Xs/Ys along with their min/max bounds. From there the points
 * are animated one per timer tick (OnDemoBtnClick, drawObjectUsingTimer, OnTimedEvent), drawn all
 * at once into a bitmap that is cropped or saved (drawModifiedObject, drawAndSaveObjects), or
 * shown as a dotted background image (displayBg). The instance fields readDataObj, g,
 * picBox2BufferedPoints, computerPointIndex and myTimer are shared across these paths, so init
 * must run before anything reads readDataObj.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Collections;
using System.Drawing;




public class Draw
{
    /// <summary>
    /// Folder where drawModifiedObject writes its cropped temp.gif.
    /// </summary>
    public static string TEMP_PATH = Path.GetTempPath();


    /// <summary>
    /// Relative root that the methods prepend to every folder name below, so files are looked up
    /// relative to the process's current directory.
    /// </summary>
    public static string FONT_FOLDER_PATH = "Ruqaa/";
    public static string SAVED_RESULTS = "Results/";
    public static string WordsInfoPath = "WordsInfo/",
        SentencesInfoPath = "SentencesInfo/";

    /// <summary>
    /// Folder names only; the methods combine each one with FONT_FOLDER_PATH before use.
    /// </summary>
    public static string BRUSHES_PATH = "BrushesImages/",
        DOTTED_THICK_LETTERS_PATH = "DottedThickLetters/",
        DOTTED_THIN_LETTERS_PATH = "DottedThinLetters/",
        DOTTED_THICK_WORDS_PATH = "DottedThickWords/",
        DOTTED_THIN_WORDS_PATH = "DottedThinWords/",
        DOTTED_THICK_SENTENCES_PATH = "DottedThickSentences/",
        DOTTED_THIN_SENTENCES_PATH = "DottedThinSentences/",
        LETTERS_POINTS_PATH = "LettersPoints/";

    /// <summary>
    /// drawPoint and drawBrush compare the brush path by exact string equality against
    /// FONT_FOLDER_PATH plus this value, so callers must pass that full string. For this brush no
    /// image is loaded; the string only selects the thick-line drawing.
    /// </summary>
    public static string RED_LINE_BRUSH_PATH = BRUSHES_PATH + "redLnBrush.png";

    /// <summary>
    /// drawPoint sends any path other than the cursor or the red line to its point-brush branch, so
    /// this value takes that branch.
    /// </summary>
    public static string RED_POINT_BRUSH_PATH = BRUSHES_PATH + "redPntBrush.png";

    /// <summary>
    /// The only brush path that drawPoint actually loads from disk.
    /// </summary>
    public static string CURSOR_PATH = BRUSHES_PATH + "Cursor.png";

    /// <summary>
    /// Sizes in pixels before Scale is applied. The line brush draws a 12x16 slanted stroke and the
    /// point brush a 2x2 one.
    /// </summary>
    public static int LINE_BRUSH_WIDTH = 12,
        LINE_BRUSH_HEIGHT = 16,
        POINT_BRUSH_RADIUS = 2;

    /// <summary>
    /// drawBrush multiplies the line pen width by PenScale. For the point pen, drawPoint always
    /// passes PenScale 1.
    /// </summary>
    public static float LINE_BRUSH_PEN_WIDTH = 3,
        POINT_BRUSH_PEN_WIDTH = 2;

    /// <summary>
    /// Fixed layout of the drawing area: picBoxLeft/picBoxTop is the panel origin, and
    /// picBoxWidth/picBoxHeight is the area used for loading points and for centering. In init and
    /// OnDemoBtnClick, parameters with the same names hide these fields.
    /// </summary>
    public static int picBoxLeft = 6, picBoxTop = 13,
        picBoxWidth = 1038, picBoxHeight = 290,
        picBoxWidth1 = 350, picBoxHeight1 = 290;

    /// <summary>
    /// Holds a boxed Rectangle written by drawRectangle, so readers must unbox it as Rectangle.
    /// </summary>
    public static ValueType boundaryRect;

    /// <summary>
    /// Screen Graphics created in OnDemoBtnClick and used by OnTimedEvent. In drawModifiedObject
    /// and drawAndSaveObjects, the parameter named g hides this field.
    /// </summary>
    public Graphics g;
    /// <summary>
    /// picBox2BufferedPoints collects a BrushPoint for every point drawn so far in the current demo
    /// or redraw.
    /// </summary>
    public ArrayList picBox2BufferedPoints, picBox1BufferedPoints;
    /// <summary>
    /// Index of the last point the timer drew. It is -1 before the first tick.
    /// </summary>
    public int computerPointIndex;
    public string myBrushImagePath;
    public System.Timers.Timer myTimer;

    /// <summary>
    /// Replaced by a new ReadData on every init call. Its Xs, Ys and bounds feed every drawing
    /// method.
    /// </summary>
    public ReadData readDataObj;

    public static string FAST_FOLDER_PATH = "Fast/", FAST_INFO_FILE = "fastInfo.txt";
    /// <summary>
    /// Set by displayBg. While it is true, each timer tick redraws the cursor over the first point.
    /// </summary>
    public bool displayCrossPoint;

    /// <summary>
    /// Returns whatever readObjectPointsFromFile returns. For a letter whose Lib.getLetter name is
    /// N, Thin reads Ruqaa/LettersPoints/N1.txt and Thick reads Ruqaa/LettersPoints/N.txt.
    /// </summary>
    public bool init(string ThinOrThick, string letterInComboBox, PictureBox picBox,
            int picBoxWidth, int picBoxHeight)
    {
        ArrayList connTypes = null, filesPath = null;
        string extention = "";

        int brushWidth, brushHeight;
        // Any value other than "Thin", including null, takes the thick branch.
        if (ThinOrThick == "Thin")
        {
            extention = "1";
            brushWidth = POINT_BRUSH_RADIUS;
            brushHeight = POINT_BRUSH_RADIUS;
        }
        else
        {
            brushWidth = LINE_BRUSH_WIDTH;
            brushHeight = LINE_BRUSH_HEIGHT;
        }
        // Empty text leaves filesPath and connTypes null and passes them on as null.
        if (letterInComboBox.Length == 1)
        {
            // A single character loads one file and gets one connection type, No_LINK.
            string letter = Lib.getLetter(letterInComboBox);
            connTypes = new ArrayList();
            connTypes.Add(Lib.No_LINK);
            filesPath = new ArrayList();
            filesPath.Add(FONT_FOLDER_PATH + LETTERS_POINTS_PATH + letter + extention + ".txt");
        }
        else if (letterInComboBox.Length > 1)
        {
            // Longer text lets Lib build the file list and connection types, using the same "1"
            // suffix for Thin.
            filesPath = Lib.getFilesNames(letterInComboBox, extention, out connTypes);
        }

        // The is-check keeps the cast from failing when ReadData does not implement IDisposable.
        if (readDataObj != null && readDataObj is System.IDisposable)
            ((System.IDisposable)readDataObj).Dispose();
        readDataObj = new ReadData();
        if (readDataObj.readObjectPointsFromFile(brushWidth, brushHeight,
            picBoxWidth, picBoxHeight, picBox, filesPath, connTypes) == true)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// The kind code picks the folder: "L" maps the text through Lib.getLetter, while "W" and "S"
    /// use the text as the file name. Any other code leaves bgPath and fileName null, and
    /// concatenation then yields just ".gif".
    /// </summary>
    public void displayBg(string WordOrLetter, string ThinOrThick, string objectToBeDrawn,
        PictureBox picBox, Panel myPan)
    {
        string bgPath = null, fileName = null;
        if (WordOrLetter == "L")
        {
            fileName = Lib.getLetter(objectToBeDrawn);
            if (ThinOrThick == "Thick")
                bgPath = FONT_FOLDER_PATH + DOTTED_THICK_LETTERS_PATH;
            else
                bgPath = FONT_FOLDER_PATH + DOTTED_THIN_LETTERS_PATH;
        }
        else if (WordOrLetter == "W")
        {
            fileName = objectToBeDrawn;
            if (ThinOrThick == "Thick")
                bgPath = FONT_FOLDER_PATH + DOTTED_THICK_WORDS_PATH;
            else
                bgPath = FONT_FOLDER_PATH + DOTTED_THIN_WORDS_PATH;
        }
        else if (WordOrLetter == "S")
        {
            fileName = objectToBeDrawn;
            if (ThinOrThick == "Thick")
                bgPath = FONT_FOLDER_PATH + DOTTED_THICK_SENTENCES_PATH;                
            else
                bgPath = FONT_FOLDER_PATH + DOTTED_THIN_SENTENCES_PATH;
        }
        // Set before the load, so it stays true even when the image fails to load.
        displayCrossPoint = true;
        
        try
        {
            picBox.Load(bgPath + fileName + ".gif");
            // Centers the image inside the panel's current size. For a 1038-wide panel and a
            // 600-wide image, x is 219 and the panel moves to 225. An image wider than the panel
            // gives a negative offset, which is clamped to 0, so the panel sits at (6, 13).
            int xNew = (myPan.Size.Width - picBox.Image.Size.Width) / 2;
            int x = xNew >= 0 ? xNew : 0;
            int yNew = (myPan.Size.Height - picBox.Image.Size.Height) / 2;
            int y = yNew >= 0 ? yNew : 0;
            Point newLoc = new Point(picBoxLeft + x, picBoxTop + y);
            myPan.Location = newLoc;
        }
        catch (FileNotFoundException)
        {
            // picBox.Load raises FileNotFoundException when the gif is absent; every other failure
            // falls to the generic handler below.
            MessageBox.Show("!يوجد ملف مفقود\n Missing File!",
                            "!Warning - تنبيه",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Exclamation,
                            MessageBoxDefaultButton.Button1,
                            MessageBoxOptions.RightAlign);
        }
        catch (System.Exception)
        {
            MessageBox.Show("قد حصل خطأ غير معروف... أعد تشغيل البرنامج ثم حاول مرة أخرى\n Unknown Error has occured... please restart the program and try again",
                            "!Warning - تنبيه",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Exclamation,
                            MessageBoxDefaultButton.Button1,
                            MessageBoxOptions.RightAlign);
        }
    }

    /// <summary>
    /// Draws the nib as one line from lower left to upper right. With mouse (100, 50), the line
    /// brush and Scale 1: BrushXPos is 94 and BrushYPos is 58, so the line runs from (93, 58) to
    /// (106, 41). With the point brush, it runs from (99, 51) to (101, 49).
    /// </summary>
    public static void drawBrush(string brushImagePath, Color col, float PenWidth,
        int BrushWidth, int BrushHeight, int mouseX, int mouseY, Graphics g, float Scale, float PenScale)
    {
        Pen CustomPen = new Pen(col);

        // Pen width scales by PenScale independently of the brush size, which scales by Scale.
        CustomPen.Width = PenWidth * PenScale;
        CustomPen.DashCap = System.Drawing.Drawing2D.DashCap.Round;

        // The int cast truncates: at Scale 1.5 the line brush becomes 18x24.
        BrushWidth = (int)(BrushWidth * Scale);
        BrushHeight = (int)(BrushHeight * Scale);

        int BrushXPos = mouseX - (BrushWidth / 2);
        int BrushYPos = (BrushHeight / 2) + mouseY;

        // The red-line branch extends the stroke by one pixel at each end.
        if (brushImagePath.Equals(FONT_FOLDER_PATH + RED_LINE_BRUSH_PATH))
        {
            g.DrawLine(CustomPen, BrushXPos - 1, BrushYPos, BrushXPos + BrushWidth, BrushYPos - BrushHeight - 1);
        }
        else
        {
            g.DrawLine(CustomPen, BrushXPos, BrushYPos, BrushXPos + BrushWidth, BrushYPos - BrushHeight);
        }
        CustomPen.Dispose();
    }

    /// <summary>
    /// Handles three cases. The cursor image is drawn centered on the point and ignores Scale. The
    /// red line brush draws a line stroke. Any other path draws a point stroke with PenScale forced
    /// to 1. Exceptions are swallowed, and finally disposes the cursor image if one was loaded.
    /// </summary>
    public static void drawPoint(int mouseX, int mouseY, Graphics g,
        string brushImagePath, float Scale, float PenScale)
    {
        System.Drawing.Image img = null;
        try
        {
            if (brushImagePath.Equals(FONT_FOLDER_PATH + CURSOR_PATH))
            {

                // The cursor image is read from disk on every call, and disposed below.
                img = System.Drawing.Image.FromFile(brushImagePath);
                System.Drawing.Size imgSize = img.Size;
                // Integer halves: a 15x15 cursor at (100, 50) is drawn at (93, 43).
                PointF cursorXYPos = new PointF(mouseX - (imgSize.Width / 2), mouseY - (imgSize.Height / 2));
                g.DrawImage(img, cursorXYPos);
            }
            else
            {
                if (brushImagePath.Equals(FONT_FOLDER_PATH + RED_LINE_BRUSH_PATH))
                {
                    drawBrush(brushImagePath, Color.Black, LINE_BRUSH_PEN_WIDTH, LINE_BRUSH_WIDTH, LINE_BRUSH_HEIGHT, mouseX, mouseY,
                        g, Scale, PenScale);
                }
                else
                {
                    drawBrush(brushImagePath, Color.Black, POINT_BRUSH_PEN_WIDTH, POINT_BRUSH_RADIUS, POINT_BRUSH_RADIUS, mouseX, mouseY, g, Scale, 1);
                }
            }
        }
        catch (System.Exception)
        {
        }
        finally
        {
            if (img != null)
                img.Dispose();
        }

    }

    /// <summary>
    /// The loop starts at index 1, so the list's first entry is never drawn here. Any exception,
    /// such as an element that is not a BrushPoint, silently stops the remaining points.
    /// </summary>
    public void drawObject(ArrayList Points, string brushImagePath,
        Graphics g, float Scale)
    {
        try
        {
            if (Points != null)
            {
                for (int i = 1; i < Points.Count; i++)
                {
                    drawPoint(((BrushPoint)Points[i]).getX(), ((BrushPoint)Points[i]).getY(),
                        g, brushImagePath, Scale, 1);
                }
            }
        }
        catch (System.Exception)
        {
        }
    }

    /// <summary>
    /// Frames the object with a width of (maxX - minX) plus four line-brush widths, centered in
    /// picBox. With picBox 1038x290, x 10..210, y 5..105 and Scale 1: x = (1038 - 256) / 2 = 391
    /// and y = (290 - 172) / 2 = 59, giving rectangle (390, 58, 247, 163). The centering term
    /// includes an extra 8 that the size does not.
    /// </summary>
    public static ValueType drawRectangle(PictureBox picBox, Graphics g, int minX, int minY,
                                        int maxX, int maxY, float Scale)
    {

        Pen myPen = new Pen(System.Drawing.Color.Black);
        int x = (int)((picBox.Size.Width - (LINE_BRUSH_WIDTH * 4 + 8 - minX + maxX) * Scale) * 0.5);
        int y = (int)((picBox.Size.Height - (LINE_BRUSH_HEIGHT * 4 + 8 - minY + maxY) * Scale) * 0.5);


        Rectangle myRec = new System.Drawing.Rectangle(x - 1, y - 1, (int)((LINE_BRUSH_WIDTH * 4 - minX + maxX) * Scale - 1), (int)((LINE_BRUSH_HEIGHT * 4 - minY + maxY) * Scale - 1));
        boundaryRect = myRec;
        g.DrawRectangle(myPen, myRec);
        return myRec;

    }

    /// <summary>
    /// The radius argument is used as both the width and the height of the ellipse. The circle
    /// centers on the rectangle corner plus the point, with the same -1 offset that drawRectangle
    /// applies to its corner. Left 390, top 58, point (20, 30) and radius 10 give box (404, 82, 10,
    /// 10).
    /// </summary>
    public static void drawCircle(Graphics g, xyClass point, int rectangleLeft,
                    int rectangleTop, int radius, Color color)
    {
        Pen myPen = new Pen(color, 0.7f);
        int radius_2 = radius / 2;

        Rectangle myRec = new System.Drawing.Rectangle(rectangleLeft - radius_2 + point.x - 1,
                                                rectangleTop - radius_2 + point.y - 1, radius, radius);
        g.DrawEllipse(myPen, myRec);
    }

    /// <summary>
    /// Runs on the UI thread of the picture box that OnDemoBtnClick gives the timer, so ticks do
    /// not draw at the same time. It draws one stored point per tick through the shared Graphics g.
    /// </summary>
    public void OnTimedEvent(object source, System.Timers.ElapsedEventArgs e)
    {
        // Incremented before use, so the first tick after drawObjectUsingTimer's reset to -1 draws
        // index 0.
        computerPointIndex++;
        try
        {
            // Once the index passes the last point, the timer is disabled instead of drawing.
            if (computerPointIndex < readDataObj.Xs.Count)
            {
                drawPoint((int)readDataObj.Xs[computerPointIndex],
                    (int)readDataObj.Ys[computerPointIndex], g, myBrushImagePath, 1, 1);
                picBox2BufferedPoints.Add(new BrushPoint((int)readDataObj.Xs[computerPointIndex],
                                                    (int)readDataObj.Ys[computerPointIndex],
                                                    myBrushImagePath));
            }
            else
                myTimer.Enabled = false;

            // Drawn after the stroke on every tick, including the final one, so the cursor stays
            // on top of the strokes.
            if (displayCrossPoint == true)
            {
                drawPoint((int)readDataObj.Xs[0], (int)readDataObj.Ys[0], g,
                    FONT_FOLDER_PATH + CURSOR_PATH, 1, 1);
            }

            // On the first tick the point at index 0 enters the buffer twice, once above and once
            // here, so a loop that starts at 1, as drawObject's does, still reaches it.
            if (computerPointIndex == 0)
            {
                picBox2BufferedPoints.Add(
                    new BrushPoint((int)readDataObj.Xs[0], (int)readDataObj.Ys[0],
                    myBrushImagePath));
            }


        }
        catch (System.Exception)
        {
        }
    }

    /// <summary>
    /// Each call creates a new timer. An earlier timer is stopped and disposed first, so only one
    /// demo advances the shared index.
    /// </summary>
    public void drawObjectUsingTimer(string brushImagePath, double interval)
    {
        // Dispose stops the old timer before the field is replaced.
        if (myTimer != null)
            myTimer.Dispose();
        // The interval is in milliseconds. A value of 0 or less makes the constructor throw, which
        // OnDemoBtnClick's catch turns into false.
        myTimer = new System.Timers.Timer(interval);
        // Reset so the first increment in OnTimedEvent lands on index 0.
        computerPointIndex = -1;
        myTimer.Elapsed += new System.Timers.ElapsedEventHandler(OnTimedEvent);
        myTimer.Enabled = true;
    }

    /// <summary>
    /// Restarts the animated demo: it clears and replaces the Graphics and point buffer, reloads
    /// the points and starts the timer. Returns false when the points do not load or a step throws.
    /// </summary>
    public bool OnDemoBtnClick(string letterInComboBox, PictureBox picBox, string ThinOrThick,
            string myBrushImagePath, int speed, ArrayList picBoxBufferedPoints,
            bool displayBg, int picBoxWidth, int picBoxHeight)
    {

        try
        {
            // Wipes the previous demo's strokes off the control before its Graphics is released.
            if (g != null)
            {
                g.Clear(Color.White);
                g.Dispose();
            }
            if (picBox2BufferedPoints != null)
            {
                picBox2BufferedPoints.Clear();
                if (picBox2BufferedPoints != null && picBox2BufferedPoints is System.IDisposable)
                    ((System.IDisposable)picBox2BufferedPoints).Dispose();
            }

            // CreateGraphics draws straight onto the control surface rather than into
            // picBox.Image, so a repaint of the control erases the strokes.
            g = picBox.CreateGraphics();
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

            picBox2BufferedPoints = new ArrayList();
            this.myBrushImagePath = myBrushImagePath;

            // On a load failure the method returns false after the Graphics and buffer have
            // already been replaced.
            if (!init(ThinOrThick, letterInComboBox, picBox,
                picBoxWidth, picBoxHeight))
                return false;

            // Speed maps to interval: speed 100 ticks every 1 ms, speed 1 every 100 ms.
            drawObjectUsingTimer(myBrushImagePath, 101 - speed);
            myTimer.SynchronizingObject = picBox;

        }
        catch (System.Exception)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Computes where the first point lands on screen, draws the cursor there and returns that
    /// position through x and y. Both outputs are 0 if any step throws. It reads readDataObj, so
    /// init must have run first.
    /// </summary>
    public void drawCursorPoint(string ThinOrThick, PictureBox picBox, Graphics g,
                                float Scale, out int x, out int y)
    {
        x = 0;
        y = 0;
        try
        {
            int brushWidth, brushHeight;
            // Brush size is used only as a fallback when the centered origin below is negative.
            if (ThinOrThick == "Thin")
            {
                brushWidth = POINT_BRUSH_RADIUS * 2;
                brushHeight = POINT_BRUSH_RADIUS * 2;
            }
            else
            {
                brushWidth = LINE_BRUSH_WIDTH * 2;
                brushHeight = LINE_BRUSH_HEIGHT * 2;
            }

            // Uses the static picBoxWidth and picBoxHeight. With x 10..210 and y 5..105: roomX 828
            // gives imageX 419 and shiftX 410, and roomY 185 gives imageY 95 and shiftY 91.
            int roomX = picBoxWidth - readDataObj.maxX;
            int roomY = picBoxHeight - readDataObj.maxY;
            int imageX = (readDataObj.minX + roomX) / 2;
            int imageY = (readDataObj.minY + roomY) / 2;
            // Negative when the object extends beyond the drawing area.
            if (imageX < 0)
                imageX = brushWidth;
            if (imageY < 0)
                imageY = brushHeight;
            int shiftX = imageX - readDataObj.minX + 1;
            int shiftY = imageY - readDataObj.minY + 1;



            // Uses the line-brush constants whatever ThinOrThick is. Continuing the example with
            // first point (420, 100): pointX = 420 - 410 - 10 + 14 = 14 and pointY = 100 - 91 - 5
            // + 18 = 22.
            int pointX = (int)readDataObj.Xs[0] - shiftX - readDataObj.minX + LINE_BRUSH_WIDTH + 2;
            int pointY = (int)readDataObj.Ys[0] - shiftY - readDataObj.minY + LINE_BRUSH_HEIGHT + 2;

            int scaledX = (int)(pointX * Scale);
            int scaledY = (int)(pointY * Scale);


            // With a 1038x290 picBox and Scale 1: x1 = (1038 - 228) / 2 = 405 and y1 = (290 - 136)
            // / 2 = 77, so the cursor lands at (419, 99).
            int x1 = (int)((picBox.Size.Width - (readDataObj.maxX + (LINE_BRUSH_WIDTH * 2 + 4 - readDataObj.minX)) * Scale) * 0.5);
            int y1 = (int)((picBox.Size.Height - (readDataObj.maxY + (LINE_BRUSH_HEIGHT * 2 + 4 - readDataObj.minY)) * Scale) * 0.5);

            x = x1 + scaledX;
            y = y1 + scaledY;

            // Scale is passed through, but drawPoint's cursor branch ignores it.
            drawPoint(x, y, g, FONT_FOLDER_PATH + CURSOR_PATH, Scale, 1);
        }
        catch (System.Exception)
        {
            MessageBox.Show("توجد مشكلة في الكتابة\n There is a problem in the drawing",
                            "!Warning - تنبيه",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Exclamation,
                            MessageBoxDefaultButton.Button1,
                            MessageBoxOptions.RightAlign);
        }
    }

    /// <summary>
    /// Redraws the whole object at once on a white bitmap, crops it, saves it as temp.gif and
    /// reloads it stretched to Scale, then re-centers the panels. All four controls stay hidden
    /// from the start and become visible again only when the crop-and-load path succeeds.
    /// </summary>
    public void drawModifiedObject(string brushImagePath, string ThinOrThick, string objectToBeDrawn,
        ref PictureBox picBox, PictureBox pictureBox1, Panel panel1,
        Panel drawPanel, Graphics g, float Scale)
    {
        Bitmap bmpImg = null;
        Bitmap result = null;

        int x, y;
        string imgPath = null;

        picBox.Visible = false;

        if (picBox.Image != null)
            picBox.Image.Dispose();
        picBox.Image = null;
        picBox.Visible = false;
        pictureBox1.Visible = false;
        panel1.Visible = false;
        drawPanel.Visible = false;

        // Resets the draw panel to the full drawing area before measuring.
        drawPanel.Left = picBoxLeft;
        drawPanel.Top = picBoxTop;
        drawPanel.Width = picBoxWidth;
        drawPanel.Height = picBoxHeight;


        picBox.Width = drawPanel.Width;
        picBox.Height = drawPanel.Height;
        // AutoSize lets the control take the bitmap's size once it is assigned.
        picBox.SizeMode = PictureBoxSizeMode.AutoSize;


        if (g != null)
            g.Clear(Color.White);
        if (picBox2BufferedPoints != null)
            picBox2BufferedPoints.Clear();
        picBox2BufferedPoints = new ArrayList();

        // The return value is ignored, so the steps below run on whatever the new readDataObj
        // holds.
        init(ThinOrThick, objectToBeDrawn, picBox,
            picBoxWidth, picBoxHeight);

        // The bitmap is four brush sizes larger than the far bounds: maxX 210 and maxY 105 give
        // 258x169. A new Bitmap starts transparent, so every pixel is set to opaque white.
        bmpImg = new Bitmap(LINE_BRUSH_WIDTH * 4 + readDataObj.maxX,
                                        LINE_BRUSH_HEIGHT * 4 + readDataObj.maxY);
        for (int i = 0; i < bmpImg.Size.Width; i++)
        {
            for (int j = 0; j < bmpImg.Size.Height; j++)
            {
                System.Drawing.Color pixelColor = System.Drawing.Color.FromArgb(255, 255, 255);
                bmpImg.SetPixel(i, j, pixelColor);
            }
        }
        picBox.Image = bmpImg;
        // Strokes go through a Graphics created on the control, not through one on bmpImg.
        g = picBox.CreateGraphics();
        g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

        if ((readDataObj.Xs != null) && (readDataObj.Ys != null))
        {
            for (int i = 0; i < readDataObj.Xs.Count; i++)
            {
                int x2 = (int)readDataObj.Xs[i];
                int y2 = (int)readDataObj.Ys[i];

                drawPoint(x2,y2, g, brushImagePath, 1, 1);
                picBox2BufferedPoints.Add(new BrushPoint(x2, y2, brushImagePath));
            }
            g.Dispose();

            Rectangle marging = new System.Drawing.Rectangle(0, 0,
                                        LINE_BRUSH_WIDTH * 4 + readDataObj.maxX,
                                        LINE_BRUSH_HEIGHT * 4 + readDataObj.maxY);
            // Renders the control into bmpImg over the full bitmap size, starting at the origin.
            picBox.DrawToBitmap(bmpImg, marging);
            // The crop origin is half the room left after maxX and a four-brush margin, clamped at
            // 0. Its size runs from that origin to maxX or maxY plus two brush sizes. A rectangle
            // outside bmpImg makes Clone throw, which the catch below reports.
            int roomX = picBoxWidth - (LINE_BRUSH_WIDTH * 2 * 2) - readDataObj.maxX;

            int roomY = picBoxHeight - (LINE_BRUSH_HEIGHT * 2 * 2) - readDataObj.maxY;
            x = (readDataObj.minX + roomX) / 2;
            y = (readDataObj.minY + roomY) / 2;
            x = (x > 0) ? x : 0;
            y = (y > 0) ? y : 0;

            Rectangle cropArea = new System.Drawing.Rectangle(x, y, (LINE_BRUSH_WIDTH * 2) - x + readDataObj.maxX, (LINE_BRUSH_HEIGHT * 2) - y + readDataObj.maxY);


            System.Drawing.Imaging.PixelFormat format = bmpImg.PixelFormat;
            try
            {
                result = bmpImg.Clone(cropArea, format);

                // picBox switches to blank.jpg before the crop is saved, so the control no longer
                // shows bmpImg when that bitmap is disposed.
                picBox.Load("blank.jpg");
                imgPath = TEMP_PATH + "temp.gif";
                result.Save(imgPath);
                // Display size follows Scale: a 200x100 crop at Scale 1.5 becomes 300x150, and
                // StretchImage fits the image to it.
                picBox.Width = (int)(result.Width * Scale);
                picBox.Height = (int)(result.Height * Scale);

                picBox2BufferedPoints.Clear();
                if (picBox2BufferedPoints != null && picBox2BufferedPoints is System.IDisposable)
                    ((System.IDisposable)picBox2BufferedPoints).Dispose();

                picBox.SizeMode = PictureBoxSizeMode.StretchImage;

                picBox.Load(imgPath);


                // Centers the result in the area. A 300-wide box gets margin 369 and Left 375. If
                // the offset goes negative, the panel falls back to the full area.
                int marginX = (picBoxWidth - picBox.Width) / 2;
                int picBoxX = picBoxLeft + marginX;
                int marginY = (picBoxHeight - picBox.Height) / 2;
                int picBoxY = picBoxTop + marginY;
                drawPanel.Left = (picBoxX < 0) ? picBoxLeft : picBoxX;
                drawPanel.Width = (picBoxX < 0) ? picBoxWidth : picBox.Width;
                drawPanel.Top = (picBoxY < 0) ? picBoxTop : picBoxY;
                drawPanel.Height = (picBoxY < 0) ? picBoxHeight : picBox.Height;

                // panel1 and pictureBox1 copy the geometry of drawPanel and picBox.
                panel1.Left = drawPanel.Left;
                panel1.Top = drawPanel.Top;
                panel1.Size = drawPanel.Size;
                pictureBox1.Size = picBox.Size;
                panel1.Visible = true;
                pictureBox1.Visible = true;
                picBox.Visible = true;
                drawPanel.Visible = true;


                // The bitmaps are disposed only on this success path.
                if (result != null)
                    result.Dispose();
                if (bmpImg != null)
                    bmpImg.Dispose();

            }
            catch (System.Exception)
            {
                MessageBox.Show("قد حصل خطأ غير معروف\n Unknown Error!",
                                "!Warning - تنبيه",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation,
                                MessageBoxDefaultButton.Button1,
                                MessageBoxOptions.RightAlign);
            }
        }
    }

    /// <summary>
    /// Works like drawModifiedObject but without centering the crop. It saves the region from the
    /// origin, two brush sizes past maxX and maxY, to path + fileName + ".gif".
    /// </summary>
    public void drawAndSaveObjects(string brushImagePath, string ThinOrThick, string objectToBeDrawn,
        PictureBox picBox, Panel demoPanel, Graphics g, string fileName, string path)
    { 

        Bitmap bmpImg = null;
        Bitmap result = null;

        picBox.Visible = false;

        if (picBox.Image != null)
            picBox.Image.Dispose();
        picBox.Image = null;
        picBox.Visible = false;
        demoPanel.Visible = false;

        demoPanel.Left = picBoxLeft;
        demoPanel.Top = picBoxTop;
        demoPanel.Width = picBoxWidth;
        demoPanel.Height = picBoxHeight;


        picBox.Width = demoPanel.Width;
        picBox.Height = demoPanel.Height;


        if (g != null)
            g.Clear(Color.White);
        if (picBox2BufferedPoints != null)
            picBox2BufferedPoints.Clear();
        picBox2BufferedPoints = new ArrayList();

        // When init fails, the method returns with picBox and demoPanel still hidden.
        if (init(ThinOrThick, objectToBeDrawn, picBox, picBoxWidth, picBoxHeight))
        {
                bmpImg = new Bitmap(LINE_BRUSH_WIDTH * 4 + readDataObj.maxX,
                                                LINE_BRUSH_HEIGHT * 4 + readDataObj.maxY);
                for (int i = 0; i < bmpImg.Size.Width; i++)
                {
                    for (int j = 0; j < bmpImg.Size.Height; j++)
                    {
                        System.Drawing.Color pixelColor = System.Drawing.Color.FromArgb(255, 255, 255);
                        bmpImg.SetPixel(i, j, pixelColor);
                    }
                }
                picBox.Image = bmpImg;
                g = picBox.CreateGraphics();
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

                if ((readDataObj.Xs != null) && (readDataObj.Ys != null))
                {
                    for (int i = 0; i < readDataObj.Xs.Count; i++)
                    {
                        int x2 = (int)readDataObj.Xs[i];
                        int y2 = (int)readDataObj.Ys[i];

                        drawPoint(x2, y2, g, brushImagePath, 1, 1);
                        picBox2BufferedPoints.Add(new BrushPoint(x2, y2, brushImagePath));
                    }
                    g.Dispose();

                    // maxX 210 and maxY 105 give a 234x137 region, which lies inside the 258x169
                    // bitmap.
                    Rectangle marging = new System.Drawing.Rectangle(0, 0,
                                                LINE_BRUSH_WIDTH * 2 + readDataObj.maxX,
                                                LINE_BRUSH_HEIGHT * 2 + readDataObj.maxY);
                    picBox.DrawToBitmap(bmpImg, marging);

                    System.Drawing.Imaging.PixelFormat format = bmpImg.PixelFormat;
                    try
                    {
                        result = bmpImg.Clone(marging, format);
                        result.Save(path + fileName + ".gif");
                        if (result != null)
                            result.Dispose();
                    }
                    catch (System.Exception)
                    {
                        MessageBox.Show("حجم الكتابة أكبر من حجم لوح الرسم\n The drawing is larger than drawing panel",
                            "!Warning - تنبيه",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Exclamation,
                            MessageBoxDefaultButton.Button1,
                            MessageBoxOptions.RightAlign);
                    }


                    if (bmpImg != null)
                        bmpImg.Dispose();

                    if (picBox2BufferedPoints != null && picBox2BufferedPoints is System.IDisposable)
                        ((System.IDisposable)picBox2BufferedPoints).Dispose();

                }

        }
    }

    /// <summary>
    /// Snapshot of the control at its current size. The caller owns the returned bitmap and must
    /// dispose it.
    /// </summary>
    public static Bitmap getDrawnLetter(PictureBox picBox)
    {
        Bitmap bmpImg = new Bitmap(picBox.Width, picBox.Height);
        Rectangle margin = new System.Drawing.Rectangle(0, 0, picBox.Width, picBox.Height);
        picBox.DrawToBitmap(bmpImg, margin);
        return bmpImg;
    }

}
