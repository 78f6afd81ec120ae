/*
 * Compares two bitmaps by the shape of their ink. getProjection counts non-white pixels per row or
 * column, and projCrop trims the zero counts from both ends. pearson correlates the two trimmed
 * count lists, and getCorrCoef turns that correlation into a whole percentage from 0 to 100.
 * getGreyScaledImage separately copies a bitmap into an unmanaged grey buffer and greys the
 * bitmap's non-white pixels in place.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Collections;
using System.Runtime.InteropServices;

public class ImageProcessing
{
    /// <summary>
    /// Returns a row-major buffer of Height*Width bytes from AllocHGlobal, which the caller must
    /// release with Marshal.FreeHGlobal. Index starts at -1 and is incremented before each write,
    /// so pixel (x, y) lands at y*Width+x.
    /// </summary>
    public unsafe byte* getGreyScaledImage(Bitmap bm)
    {
        int index = -1;
        byte* greyImage = (byte*)Marshal.AllocHGlobal(bm.Size.Height * bm.Size.Width);
        for (int i = 0; i < bm.Size.Height; i++)
        {
            for (int j = 0; j < bm.Size.Width; j++)
            {
                Color pixel = bm.GetPixel(j, i);
                if (pixel.R == 0xff && pixel.G == 0xff && pixel.B == 0xff)
                {
                    index++;
                    greyImage[index] = 0xff;
                }
                else
                {
                    // Weighted sum truncated toward zero, e.g. (100,150,200) gives
                    // 29.89+88.05+22.8=140.74, stored as 140.
                    int grey = (int)(pixel.R * 0.2989 + pixel.G * 0.587 + pixel.B * 0.114);
                    // Non-white pixels are also rewritten in the passed bitmap as their grey level,
                    // so the caller's image is changed.
                    bm.SetPixel(j, i, Color.FromArgb(grey, grey, grey));
                    index++;
                    greyImage[index] = (byte)grey;
                }
            }
        }
        return greyImage;
    }

    /// <summary>
    /// Population Pearson correlation over the first count pairs, each element unboxed as int.
    /// Sums, means and deviations use n=count, and the result is covariance divided by stdX*stdY.
    /// </summary>
    public float pearson(ArrayList X, ArrayList Y)
    {
        int count = Lib.min(X.Count, Y.Count);
        float sumX = 0f;
        float sumXX = 0f;
        float sumY = 0f;
        float sumYY = 0f;
        float sumXY = 0f;
        for (int i = 0; i < count; i++)
        {
            float x;
            float y;
            if (i < X.Count)
            {
                x = (int) X[i];
            }
            else
            {
                x = 0f;
            }
            if (i < Y.Count)
            {
                y = (int) Y[i];
            }
            else
            {
                y = 0f;
            }
            sumX = (float)((double)x + sumX);
            sumXX = (float)((double)x * x + sumXX);
            sumY = (float)((double)y + sumY);
            sumYY = (float)(sumYY + (double)y * y);
            sumXY = (float)(sumXY + (double)y * x);
        }
        float n = count;
        float meanY = (float)((double)sumY / n);
        float meanX = (float)((double)sumX / n);
        float stdX = (float)Math.Sqrt((float)((double)sumXX / n - (double)meanX * meanX));
        float stdY = (float)Math.Sqrt((float)((double)sumYY / n - (double)meanY * meanY));
        return (float)((float)((double)sumXY / n - (double)meanY * meanX) / ((double)stdY * stdX));
    }

    public ArrayList getProjection(string type, int dim1, int dim2, Bitmap bm)
    {
        ArrayList list = new ArrayList();
        // Both borders are skipped, so dim1=5 yields three counts, for i=1..3; "hor" reads pixel
        // (j, i), counting per row, and any other type reads (i, j), counting per column.
        for (int i = 1; i < dim1 - 1; i++)
        {
            Color color;
            int count = 0;
            for (int j = 1; j < dim2 - 1; j++)
            {
                if (type.Equals("hor"))
                {
                    color = bm.GetPixel(j, i);
                }
                else
                {
                    color = bm.GetPixel(i, j);
                }
                if (color.R != 0xff || color.G != 0xff || color.B != 0xff)
                {
                    count++;
                }
            }
            list.Add(count);
        }
        return list;
    }

    /// <summary>
    /// Mutates and returns the same list. For example, [0,0,3,5,0] loses two leading entries to
    /// become [3,5,0], then everything after index 1 to become [3,5]. An all-zero list keeps its
    /// length, since both searches fall back to leaving it whole.
    /// </summary>
    public ArrayList projCrop(ArrayList proj)
    {
        if (proj.Count > 0)
        {
            int firstPositive = 0;
            for (int j = 0; j < proj.Count; j++)
            {
                if ((int) proj[j] > 0)
                {
                    firstPositive = j;
                    break;
                }
            }
            proj.RemoveRange(0, firstPositive);
            int lastPositive = proj.Count - 1;
            for (int k = proj.Count - 1; k >= 0; k--)
            {
                if ((int) proj[k] > 0)
                {
                    lastPositive = k;
                    break;
                }
            }
            proj.RemoveRange(lastPositive + 1, proj.Count - lastPositive - 1);
        }
        return proj;
    }

    public int getCorrCoef(string type, int comp_bm_dim1, int comp_bm_dim2, Bitmap comp_bm, int user_bm_dim1,
                           int user_bm_dim2, Bitmap user_bm)
    {
        // The second dimension is passed first, so getProjection's outer loop runs over the second
        // dimension.
        ArrayList userProj = this.getProjection(type, user_bm_dim2, user_bm_dim1, user_bm);
        ArrayList X = this.projCrop(userProj);
        ArrayList compProj = this.getProjection(type, comp_bm_dim2, comp_bm_dim1, comp_bm);
        ArrayList Y = this.projCrop(compProj);
        double correlation = this.pearson(X, Y) * 100.0;
        // X and Y are the same objects as these projections, so clearing them has to wait until
        // pearson has finished.
        userProj.Clear();
        compProj.Clear();
        // Truncates, e.g. 0.873 becomes 87.3 and then 87, and the result is clamped to 0..100.
        int percent = (int) correlation;
        if (percent < 0)
        {
            return 0;
        }
        if (percent > 100)
        {
            return 100;
        }
        return percent;
    }
}
