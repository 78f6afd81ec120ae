using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Collections;
using System.Runtime.InteropServices;

/// <summary>
/// Scores a user's drawn glyph against a reference by correlating their dark-pixel projection
/// profiles.
/// </summary>
public class ImageProcessing
{
    // Methods
    public unsafe byte* getGreyScaledImage(Bitmap bm)
    {
        Color color;
        int num2 = -1;
        // Unmanaged buffer of Width*Height bytes, row-major, so pixel (j, i) is at i*Width + j.
        // The caller owns it and must free it with Marshal.FreeHGlobal.
        byte* numArray = (byte*)Marshal.AllocHGlobal(bm.Size.Height * bm.Size.Width);
        for (int i = 0; i < bm.Size.Height; i++)
        {
            for (int j = 0; j < bm.Size.Width; j++)
            {
                Color pixel = bm.GetPixel(j, i);
                if (pixel.R == 0xff && pixel.G == 0xff && pixel.B == 0xff)
                {
                    num2++;
                    numArray[num2] = 0xff;
                }
                else
                {
                    int grey = (int)(pixel.R * 0.2989 + pixel.G * 0.587 + pixel.B * 0.114);
                    color = Color.FromArgb(grey, grey, grey);
                    // Non-white pixels are also rewritten in the passed bitmap as their grey level,
                    // so the caller's image is changed.
                    bm.SetPixel(j, i, color);
                    num2++;
                    double y = pixel.G * 0.587;
                    double x = pixel.R * 0.2989 + y;
                    numArray[num2] = (byte)(pixel.B * 0.114 + x);
                }
            }
        }
        return numArray;
    }

    public float pearson(ArrayList X, ArrayList Y)
    {
        int num2 = Lib.min(X.Count, Y.Count);
        float num5 = 0f;
        float num6 = 0f;
        float num7 = 0f;
        float num8 = 0f;
        float num9 = 0f;
        int num3 = num2 - 1;
        for (int i = 0; i <= num3; i++)
        {
            float num10;
            float num11;
            if (i < X.Count)
            {
                num10 = (int) X[i];
            }
            else
            {
                num10 = 0f;
            }
            if (i < Y.Count)
            {
                num11 = (int) Y[i];
            }
            else
            {
                num11 = 0f;
            }
            num5 = (float)((double)num10 + num5);
            num6 = (float)((double)num10 * num10 + num6);
            num7 = (float)((double)num11 + num7);
            double num12 = (double)num11 * num10;
            num8 = (float)(num8 + (double)num11 * num11);
            num9 = (float)(num9 + num12);
        }
        float num13 = num2;
        float num4 = (float)((double)num7 / num13);
        float num14 = (float)((double)num5 / num13);
        float num15 = (float)Math.Sqrt((float)((double)num6 / num13 - (double)num14 * num14));
        float num16 = (float)Math.Sqrt((float)((double)num8 / num13 - (double)num4 * num4));
        // An empty or constant profile makes the denominator zero, so the result is not finite.
        return (float)((float)((double)num9 / num13 - (double)num4 * num14) / ((double)num16 * num15));
    }

    public ArrayList getProjection(string type, int dim1, int dim2, Bitmap bm)
    {
        ArrayList list = new ArrayList();
        // Skips the one-pixel border. Gives dim1-2 counts, or none when dim1 <= 2.
        for (int i = 1; i < dim1 - 1; i++)
        {
            Color color;
            int num4 = 0;
            for (int j = 1; j < dim2 - 1; j++)
            {
                // "hor" counts per row. Any other string counts per column.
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
                    num4++;
                }
            }
            list.Add(num4);
        }
        return list;
    }

    /// <summary>
    /// Crops the list in place and returns the same instance. Example: [0,0,3,5,0] becomes [3,5].
    /// An all-zero list is left unchanged.
    /// </summary>
    public ArrayList projCrop(ArrayList proj)
    {
        if (proj.Count > 0)
        {
            int num = 0;
            for (int j = 0; j < proj.Count; j++)
            {
                if ((int) proj[j] > 0)
                {
                    num = j;
                    break;
                }
            }
            proj.RemoveRange(0, num);
            int start = proj.Count - 1;
            for (int k = proj.Count - 1; k >= 0; k--)
            {
                if ((int) proj[k] > 0)
                {
                    start = k;
                    break;
                }
            }
            proj.RemoveRange(start + 1, proj.Count - start - 1);
        }
        return proj;
    }

    public int getCorrCoef(string type, int comp_bm_dim1, int comp_bm_dim2, Bitmap comp_bm, int user_bm_dim1,
                           int user_bm_dim2, Bitmap user_bm)
    {
        ArrayList userProj = this.getProjection(type, user_bm_dim2, user_bm_dim1, user_bm);
        ArrayList X = this.projCrop(userProj);
        ArrayList compProj = this.getProjection(type, comp_bm_dim2, comp_bm_dim1, comp_bm);
        ArrayList Y = this.projCrop(compProj);
        // X and Y are the same lists as userProj and compProj, so the clears must come after this
        // call.
        double num = (double) this.pearson(X, Y) * 100.0;
        userProj.Clear();
        compProj.Clear();
        // Truncates toward zero, so 0.873 gives 87. Negative correlation is clamped to 0.
        int num3 = (int) num;
        if (num3 < 0)
        {
            return 0;
        }
        if (num3 > 100)
        {
            return 100;
        }
        return num3;
    }
}
