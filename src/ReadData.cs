/*
 * Reads stroke points and list data from text files for a Windows Forms program.
 * readObjectPointsFromFile loads each named point file into the shared Xs and Ys lists. It joins
 * each new piece to the one before it according to its connection type and lines up baselines. It
 * then calls centralizeObject, which moves all points into the picture box and records the bounds.
 * The static helpers read colon-separated windows-1256 files, fill list or combo boxes and return
 * parallel lists, all parsing numbers with atoi. Errors show a message box and give false, null or
 * a partly filled list.
 */
using System;
using System.Collections;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Drawing.Imaging;

public class ReadData
{
    /// <summary>
    /// Parallel lists of boxed ints: index i in both lists is one point. They are replaced on every
    /// read, and all later index arithmetic assumes Xs and Ys stay the same length.
    /// </summary>
    public ArrayList Xs, Ys;
    /// <summary>
    /// Bounds of all points as set by centralizeObject, in the moved coordinates. Each is one less
    /// than the true extreme, because the final loop there adds 1 to every point.
    /// </summary>
    public int minX, minY, maxX, maxY;
    //*************************************************
    // Reads Objects' points into arrays List
    public bool readObjectPointsFromFile(int ThinOrThickBrush_width, int ThinOrThickBrush_height, int picBoxWidth, int picBoxHeight, PictureBox picBox, ArrayList fileNames, ArrayList connTypes)
    {
        // n is the index of the last point stored, or -1 while empty. pieceStart and shiftStart
        // hold the index of the current file's first point. The piece bounds track the current
        // file only, before any shift.
        int n = 0, shiftStart, pieceStart, baseLinePercent, pieceMinX, pieceMaxX;
        int pieceMaxY, pieceMinY, groupStart;
        int baseLine, oldBaseLine, anchor = 0;
        int pointY, pointX, Xshift, Yshift;
        string s;
        // Lets one split handle "x,y", "x y" and "name:value" lines alike.
        char[] separator = " ,:".ToCharArray();
        StreamReader sr = null;

        // The old lists are emptied before new ones are made, so a caller still holding the old
        // references sees them empty.
        if (Xs != null) Xs.Clear(); if (Ys != null) Ys.Clear();
        Xs = new ArrayList();
        Ys = new ArrayList();
        // Starting at -1 makes the first stored point index 0 after n++.
        n = -1;
        baseLinePercent = 0;
        baseLine = oldBaseLine = groupStart = 0;
        // pushStart is set when a file has a "line:" marker, which makes the next file start a new
        // group at its own first point. mainPartEnd is the index of the last point read before an
        // "end_main_part" marker. prevMainPartEnd keeps the earlier one, so the previous file's
        // marker can serve as anchor.
        bool pushStart = false;
        int mainPartEnd = -1;
        int prevMainPartEnd = -1;

        try
        {
            for (int j = 0; j < fileNames.Count; j++)
            {
                // Entries equal to "Space" read no file. They only make the next file's "space:"
                // gap 50 pixels wider.
                string actualFileName = (string)fileNames[j];
                //ReadPoints
                if (!actualFileName.Equals("Space"))
                {
                    sr = new StreamReader(actualFileName);
                    s = "";

                    pieceStart = n + 1;
                    shiftStart = pieceStart;
                    // groupStart moves to this piece only after a file with a "line:" marker.
                    // Otherwise it keeps an earlier piece's start, so the baseline shift below can
                    // cover several pieces.
                    groupStart = pushStart ? pieceStart : groupStart;

                    int joinIndex = -1;
                    int minXIndex = -1;
                    // These start values let the first point inside 0..1500 set both bounds of the
                    // piece.
                    pieceMinX = 1500;
                    pieceMaxX = 0;
                    pieceMinY = 1500;
                    pieceMaxY = 0;
                    int spacesCount = 0;
                    pushStart = false;
                    // Every line is either a marker, which is handled and skipped, or an x,y
                    // point. The loop stops when Peek reports end of stream.
                    do
                    {
                        // Read the next line
                        s = sr.ReadLine();

                        //Mark the start of a new connection
                        if (s.Contains("line:"))
                        {
                            pushStart = true;

                            // With "line:25" the split gives "line" and "25", so baseLinePercent
                            // becomes 25.
                            baseLinePercent = atoi(s.Split(separator)[1]);
                            continue;
                        }

                        if (s.Contains("space:"))
                        {
                            // The gap in pixels that the join below keeps between this piece and
                            // the previous one.
                            spacesCount = atoi(s.Split(separator)[1]);
                            if (j - 1 >= 0 && ((string)fileNames[j-1]).Contains("Space"))
                                spacesCount += 50;
                            continue;
                        }
                        if (s.Contains("end_main_part"))
                        {
                            prevMainPartEnd = mainPartEnd;
                            // Records the index of the last point read so far, which is the last
                            // point before the marker.
                            mainPartEnd = n;
                            continue;
                        }

                        // Split it (x,y) and add x as Xs and y as Ys
                        pointX = atoi(s.Split(separator)[0]);// 0 is x ; 1 is y
                        pointY = atoi(s.Split(separator)[1]);

                        n++;
                        Xs.Add(pointX);
                        Ys.Add(pointY);
                        // joinIndex ends at the first point with the largest x, and minXIndex at
                        // the first point with the smallest x. These are the default join point of
                        // this piece and the anchor for the next piece.
                        if ((int)Xs[n] > pieceMaxX)
                        {
                            pieceMaxX = (int)Xs[n];
                            joinIndex = n;
                        }
                        if ((int)Xs[n] < pieceMinX)
                        {
                            pieceMinX = (int)Xs[n];
                            minXIndex = n;
                        }
                        if ((int)Ys[n] > pieceMaxY)
                        {
                            pieceMaxY = (int)Ys[n];
                        }
                        if ((int)Ys[n] < pieceMinY)
                        {
                            pieceMinY = (int)Ys[n];
                        }
                    } while (sr.Peek() != -1); // Ends when we get to the last line in the file

                    sr.Close();

                    // The first file is never shifted. Later files are placed relative to the
                    // points already stored.
                    if (j > 0)
                    {
                        if (connTypes != null)
                        {
                            var prevIndex = j - 1;

                            // For these previous links, the anchor is the previous piece's
                            // end_main_part point instead of its smallest-x point.
                            if (connTypes[prevIndex] == (object)Lib.LEFT_RIGHT_SEQUENTIAL_LINK
                                ||
                                connTypes[prevIndex] == (object)Lib.LEFT_SEQUENTIAL_LINK)
                            {
                                anchor = prevMainPartEnd;
                            }
                            if (connTypes[j] == (object)Lib.LEFT_RIGHT_SEQUENTIAL_LINK
                                ||
                                connTypes[j] == (object)Lib.RIGHT_SEQUENTIAL_LINK)
                            {
                                // For these links, the new piece joins at its first point rather
                                // than at its largest-x point.
                                joinIndex = shiftStart;
                            }
                        }
                        // The shift moves the new piece so its point at joinIndex lands on the
                        // previous piece's point at anchor, minus spacesCount pixels of gap. With
                        // anchor x 400, joinIndex x 520 and a gap of 30, every point of the new
                        // piece moves by -150.
                        Xshift = (int)Xs[anchor] - spacesCount - (int)Xs[joinIndex];
                        // For right links, x and y move together right away, over this piece only.
                        // The y shift is then recomputed to align baselines and applied from
                        // groupStart by the loop below, which moves only y for these links.
                        if (connTypes[j] == (object)Lib.RIGHT_SEQUENTIAL_LINK || connTypes[j] == (object)Lib.RIGHT_DEFAULT_LINK)
                        {
                            Yshift = (int)Ys[anchor] - (int)Ys[joinIndex];
                            for (int m = shiftStart; m < Xs.Count; m++)
                            {
                                Xs[m] = (int)Xs[m] + Xshift;
                                Ys[m] = (int)Ys[m] + Yshift;
                            }
                            // The baseline lies baseLinePercent percent of the piece's height up
                            // from its lowest y. With y from 100 to 300 and a line value of 25, it
                            // is 0.75 * 200 + 100 = 250 before the vertical shift.
                            baseLine = (int)((1 - baseLinePercent / 100.0) * (pieceMaxY - pieceMinY) + (pieceMinY + Yshift));
                            // With oldBaseLine 260 and baseLine 250 the shift is 10, so the group
                            // moves down 10 and baseLine ends at 260, equal to the previous one.
                            Yshift = oldBaseLine - baseLine;
                            // shiftStart now holds the value kept in groupStart, so the loop below
                            // can also move points that were read before this piece.
                            shiftStart = groupStart;
                            baseLine = Yshift + baseLine;
                        }
                        else
                        {
                            // With No_LINK, x still moves by Xshift in the loop below, while y
                            // only aligns the baseline. The piece's extents are used unshifted,
                            // since nothing has moved it yet.
                            if (connTypes[j] == (object)Lib.No_LINK)
                            {
                                baseLine = (int)((1 - baseLinePercent / 100.0) * (pieceMaxY - pieceMinY) + pieceMinY);
                                Yshift = oldBaseLine - baseLine;
                                baseLine = Yshift + baseLine;
                            }
                            else
                                Yshift = (int)Ys[anchor] - (int)Ys[joinIndex];
                        }
                        // Covers the new piece, or the whole group for right links. Those links
                        // already moved x above, so only y changes for them here.
                        for (int m = shiftStart; m < Xs.Count; m++)
                        {
                            if (!(connTypes[j] == (object)Lib.RIGHT_SEQUENTIAL_LINK || connTypes[j] == (object)Lib.RIGHT_DEFAULT_LINK))
                                Xs[m] = (int)Xs[m] + Xshift;
                            Ys[m] = (int)Ys[m] + Yshift;
                        }
                    }
                    else
                    {
                        // Makes the first file's end_main_part point available as the second
                        // file's anchor, even when the second file has no marker.
                        prevMainPartEnd = mainPartEnd;
                        // The first piece gets a baseline only with No_LINK; otherwise baseLine
                        // stays 0.
                        if (connTypes[j] == (object)Lib.No_LINK)
                            baseLine = (int)((1 - baseLinePercent / 100.0) * (pieceMaxY - pieceMinY) + pieceMinY);
                    }

                    // The next piece's join point lands spacesCount pixels left of this piece's
                    // smallest x, so pieces are laid out from right to left.
                    anchor = minXIndex;
                    oldBaseLine = baseLine;
                }
            }
            // Runs only when every file was read without an exception.
            centralizeObject(ThinOrThickBrush_width, ThinOrThickBrush_height, picBoxWidth, picBoxHeight, picBox);
        }
        catch (FileNotFoundException)
        {
            MessageBox.Show("!يوجد ملف مفقود\n Missing File!",
                    "!Warning - تنبيه", MessageBoxButtons.OK, MessageBoxIcon.Warning,
                    MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            // Xs and Ys keep whatever points were read before the failure.
            return false;
        }
        catch (Exception)
        {
            MessageBox.Show("قد حصل خطأ غير معروف... أعد تشغيل البرنامج ثم حاول مرة أخرى\n" + " Unknown Error has occured... please restart the program and try again",
                    "!Warning - تنبيه", MessageBoxButtons.OK, MessageBoxIcon.Warning,
                    MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            return false;
        }
        finally
        {
            // The reader is closed when a line fails to parse as well.
            if (sr != null)
                sr.Close();
        }

        return true;
    }
    /// <summary>
    /// Moves all points so their bounding box sits centered in the picture box, with a margin of
    /// two brush sizes on each side. The new bounds are stored in minX..maxY.
    /// </summary>
    public void centralizeObject(int ThinOrThickBrush_width, int ThinOrThickBrush_height, int picBoxWidth, int picBoxHeight, PictureBox picBox)
    {
        // With an empty Xs, these start values are what the shift below uses.
        maxX = 0;
        maxY = 0;
        minX = 1500;
        minY = 1500;

        for (int i = 0; i < Xs.Count; i++)
        {
            if ((int)Xs[i] < minX)
            {
                minX = (int)Xs[i];
            }
            if ((int)Xs[i] > maxX)
            {
                maxX = (int)Xs[i];
            }
            if ((int)Ys[i] < minY)
            {
                minY = (int)Ys[i];
            }
            if ((int)Ys[i] > maxY)
            {
                maxY = (int)Ys[i];
            }
        }
        
        int objWidth, objHeight, spaceWidth, spaceHeight, shiftX, shiftY;

        objWidth = maxX - minX;
        objHeight = maxY - minY;

        // With picBoxWidth 400, object width 200 and brush width 5, the gap is (400 - 200 - 20) /
        // 2 = 90. With minX 50, shiftX is 10 - 50 + 90 = 50, and the left edge moves to 100.
        spaceWidth = (picBoxWidth - objWidth - ThinOrThickBrush_width * 4) / 2;
        spaceHeight = (picBoxHeight - objHeight - ThinOrThickBrush_height * 4) / 2;
        // An object wider or taller than the box gets no centering, only the two-brush margin from
        // the left or top.
        spaceWidth = spaceWidth >= 0 ? spaceWidth : 0;
        spaceHeight = spaceHeight >= 0 ? spaceHeight : 0;

        shiftX = ThinOrThickBrush_width * 2 - minX + spaceWidth;
        minX += shiftX;
        maxX += shiftX;

        shiftY = ThinOrThickBrush_height * 2 - minY + spaceHeight;
        maxY += shiftY;
        minY += shiftY;

        for (int i = 0; i < Xs.Count; i++)
        {
            // Every point gets one extra pixel on top of the shift, so the stored bounds are one
            // less than the point extremes.
            Xs[i] = shiftX + (int)Xs[i] + 1;
            Ys[i] = shiftY + (int)Ys[i] + 1;
        }
    }
    //---------------------------------------------------------------------
    public static ArrayList getObjectsFileNames(string groupsFileName, ref ArrayList objectsToBeDrawn, string path)
    {
        // Each line is colon-separated: field 1 is a file name and field 2 is the object to draw.
        // Only the first line for each file name is kept, so objectsToBeDrawn stays parallel to
        // the returned list.
        String s, fileName;
        StreamReader sr = null;
        ArrayList FileNames = new ArrayList();
        char[] separator = ":".ToCharArray();
        try
        {
            sr = new StreamReader(groupsFileName, Encoding.GetEncoding("windows-1256"));
            s = "";
            // The file FilesNames.txt under path is rewritten on every call, with each kept name
            // followed by a comma, e.g. "a,b,".
            using (StreamWriter sw = new StreamWriter(path + "FilesNames.txt"))
            {
                do
                {
                    s = sr.ReadLine();
                    // A line with fewer than three fields throws here and is reported through the
                    // general message.
                    fileName = s.Split(separator)[1];
                    var objectToBeDrawn = s.Split(separator)[2];
                    if (!FileNames.Contains(fileName))
                    {
                        FileNames.Add(fileName);
                        objectsToBeDrawn.Add(objectToBeDrawn);
                        sw.Write(fileName + ",");
                    }
                }
                while (sr.Peek() != -1);

                sr.Close();
            }
        }
        catch (FileNotFoundException)
        {
            MessageBox.Show("!يوجد ملف مفقود\n Missing File!",
                    "!Warning - تنبيه", MessageBoxButtons.OK, MessageBoxIcon.Warning,
                    MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            // objectsToBeDrawn may already hold entries added before the failure.
            return null;
        }
        catch (Exception)
        {
            MessageBox.Show("قد حصل خطأ غير معروف... أعد تشغيل البرنامج ثم حاول مرة أخرى\n" + " Unknown Error has occured... please restart the program and try again",
                    "!Warning - تنبيه", MessageBoxButtons.OK, MessageBoxIcon.Warning,
                    MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            return null;
        }
        finally
        {
            if (sr != null)
                sr.Close();
        }

        return FileNames;
    }
    //----------------------------------------------------------------
    public static object[] getGroupsFromFile(string fileName)
    {
        // Collects field 1 of every line in file order, keeping duplicates, and copies the names
        // into an object array.
        String s, groupName;
        StreamReader sr = null;
        ArrayList groups = new ArrayList();
        object[] groupsNames = null;
        char[] separator = ":".ToCharArray();
        try
        {
            sr = new StreamReader(fileName, Encoding.GetEncoding("windows-1256"));
            s = "";
            do
            {
                s = sr.ReadLine();
                groupName = s.Split(separator)[1];
                groups.Add(groupName);
            }
            while (sr.Peek() != -1);

            sr.Close();

            // The array is built only after the whole file is read, so any failure returns null
            // rather than a partial array.
            int Count = groups.Count;
            groupsNames = new Object[Count];
            for (int i = 0; i < Count; i++)
            { groupsNames[i] = groups[i]; }

        }
        catch (FileNotFoundException)
        {
            MessageBox.Show("!يوجد ملف مفقود\n Missing File!",
                    "!Warning - تنبيه", MessageBoxButtons.OK, MessageBoxIcon.Warning,
                    MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            return null;
        }
        catch (Exception)
        {
            MessageBox.Show("قد حصل خطأ غير معروف... أعد تشغيل البرنامج ثم حاول مرة أخرى\n" + " Unknown Error has occured... please restart the program and try again",
                    "!Warning - تنبيه", MessageBoxButtons.OK, MessageBoxIcon.Warning,
                    MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            return null;
        }
        finally
        {
            if (sr != null)
                sr.Close();
        }

        return groupsNames;
    }

    //----------------------------------------------------------------
    public static ArrayList getExamplesFromFile(ref ListBox checkList, int selectedGroupNumber, string fileName, ref ArrayList filesNames)
    {
        // Keeps only lines whose field 0 matches the selected group. Field 1 goes to filesNames,
        // field 2 to the returned words and field 3 to the list box, so the three grow in step.
        // After an error the message is shown and the words gathered so far are returned.
        String s, fName, word;
        StreamReader sr = null;
        ListBox.ObjectCollection items = checkList.Items;
        ArrayList words = new ArrayList();
        char[] separator = ":".ToCharArray();
        try
        {
            sr = new StreamReader(fileName, Encoding.GetEncoding("windows-1256"));
            s = "";
            do
            {
                s = sr.ReadLine();
                // Since atoi reads only a leading integer, "03" matches group 3, and a field with
                // no digits counts as group 0.
                if (atoi(s.Split(separator)[0]) == selectedGroupNumber)
                {
                    fName = s.Split(separator)[1];// file name without extension
                    filesNames.Add(fName);
                    word = s.Split(separator)[2];
                    words.Add(word);
                    s = s.Split(separator)[3];
                    items.Add(s);

                }
            }
            while (sr.Peek() != -1);

            sr.Close();

        }
        catch (FileNotFoundException)
        {
            MessageBox.Show("!يوجد ملف مفقود\n Missing File!",
                    "!Warning - تنبيه", MessageBoxButtons.OK, MessageBoxIcon.Warning,
                    MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
        }
        catch (Exception)
        {
            MessageBox.Show("قد حصل خطأ غير معروف... أعد تشغيل البرنامج ثم حاول مرة أخرى\n" + " Unknown Error has occured... please restart the program and try again",
                    "!Warning - تنبيه", MessageBoxButtons.OK, MessageBoxIcon.Warning,
                    MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
        }
        finally
        {
            if (sr != null)
                sr.Close();
        }

        return words;
    }
    // Adds fonts names to fonts combobox
    public static ArrayList getAvailableFonts(ref ComboBox fontComboBox, string fileName)
    {
        // Field 0 of each line goes to the combo box and field 1 to the returned list. Items are
        // appended, so the returned index i matches combo index i plus the count the box had
        // before.
        String s, fName, fArName;
        ComboBox.ObjectCollection items = fontComboBox.Items;
        StreamReader sr = null;
        ArrayList fontsNames = new ArrayList();
        char[] separator = ":".ToCharArray();
        try
        {
            // Opened inside the try, so a missing file gets the missing-file message.
            sr = new StreamReader(fileName, Encoding.GetEncoding("windows-1256"));
            s = "";
            do
            {
                s = sr.ReadLine();
                fName = s.Split(separator)[0];
                items.Add(fName); // en name
                fArName = s.Split(separator)[1];
                fontsNames.Add(fArName); // ar name
            }
            while (sr.Peek() != -1);

            sr.Close();

        }
        catch (FileNotFoundException)
        {
            MessageBox.Show("!يوجد ملف مفقود\n Missing File!",
                    "!Warning - تنبيه", MessageBoxButtons.OK, MessageBoxIcon.Warning,
                    MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
        }
        catch (Exception)
        {
            MessageBox.Show("قد حصل خطأ غير معروف... أعد تشغيل البرنامج ثم حاول مرة أخرى\n" + " Unknown Error has occured... please restart the program and try again",
                    "!Warning - تنبيه", MessageBoxButtons.OK, MessageBoxIcon.Warning,
                    MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
        }
        finally
        {
            if (sr != null)
                sr.Close();
        }
        return fontsNames;
    }

    //----------------------------------------------------------------
    public static ArrayList getSentencesFromFile(ref ComboBox sentencesComboBox, string fileName)
    {
        // Field 1 of each line is returned and field 2 is added to the combo box. Both grow in
        // step, so returned index i matches the i-th item added here.
        String s, imageName, sentence;
        StreamReader sr = null;
        ArrayList objectsNames = new ArrayList();
        ComboBox.ObjectCollection items = sentencesComboBox.Items;
        char[] separator = ":".ToCharArray();
        try
        {
            sr = new StreamReader(fileName, Encoding.GetEncoding("windows-1256"));
            s = "";
            do
            {
                s = sr.ReadLine();
                imageName = s.Split(separator)[1];
                objectsNames.Add(imageName);
                sentence = s.Split(separator)[2];
                items.Add(sentence);
            }
            while (sr.Peek() != -1);

            sr.Close();

        }
        catch (FileNotFoundException)
        {
            MessageBox.Show("!يوجد ملف مفقود\n Missing File!",
                    "!Warning - تنبيه", MessageBoxButtons.OK, MessageBoxIcon.Warning,
                    MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
        }
        catch (Exception)
        {
            MessageBox.Show("قد حصل خطأ غير معروف... أعد تشغيل البرنامج ثم حاول مرة أخرى\n" + " Unknown Error has occured... please restart the program and try again",
                    "!Warning - تنبيه", MessageBoxButtons.OK, MessageBoxIcon.Warning,
                    MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
        }
        finally
        {
            if (sr != null)
                sr.Close();
        }
        return objectsNames;
    }

    // Reads the leading integer of a text the way C's atoi does (0 when there is none)
    internal static int atoi(string text)
    {
        // Skips leading white space and reads one optional sign. " -42abc" gives -42, and "" or
        // "abc" gives 0.
        int pos = 0;
        while (pos < text.Length && char.IsWhiteSpace(text[pos]))
            pos++;
        bool negative = false;
        if (pos < text.Length && (text[pos] == '+' || text[pos] == '-'))
        {
            negative = text[pos] == '-';
            pos++;
        }
        long value = 0;
        while (pos < text.Length && text[pos] >= '0' && text[pos] <= '9')
        {
            // Accumulation stops once the value passes int.MaxValue, so the long never overflows;
            // the remaining digits are still consumed.
            if (value <= int.MaxValue)
                value = value * 10 + (text[pos] - '0');
            pos++;
        }
        // "-2147483648" builds 2147483648 and negates it to exactly int.MinValue. "99999999999" is
        // clamped to int.MaxValue.
        if (negative)
            value = -value;
        if (value > int.MaxValue) return int.MaxValue;
        if (value < int.MinValue) return int.MinValue;
        return (int)value;
    }
}

/// <summary>
/// A class, so variables assigned from one another share a single instance.
/// </summary>
public class xyClass
{ public int x, y, closestCornerIndex; }

/// <summary>
/// A struct, so each assignment copies x and y.
/// </summary>
public struct xy
{ public int x, y; }
