using System;
using System.Collections;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
namespace ArabicFontTrainer
{
  public class Assessment
  {
    /// <summary>
    /// Static, so shared by every Assessment instance and by Recognition.
    /// </summary>
    public static float totalErrorPercentage;
    public static float userScore;
    private int missingCornersCnt;
    private int extraCornersCnt;

    /// <summary>
    /// Sets closestCornerIndex on each user centre, in place, to its nearest computer centre by
    /// squared distance. Ties keep the lower index. With no computer centres the field is left
    /// unchanged.
    /// </summary>
    public ArrayList getClosestCorners(ArrayList user_corners_centers, ArrayList computer_corners_centers)
    {
      int num1 = -1;
      int minDistance = 0;
      int index1 = 0;
      if (0 < user_corners_centers.Count)
      {
        do
        {
          int num2 = ((xyClass) user_corners_centers[index1]).x;
          int num3 = ((xyClass) user_corners_centers[index1]).y;
          int num4 = 0;
          if (0 < computer_corners_centers.Count)
          {
            do
            {
              int x = ((xyClass) computer_corners_centers[num4]).x;
              int y = ((xyClass) computer_corners_centers[num4]).y;
              int num5 = num3 - y;
              int num6 = (num2 - x) * (num2 - x) + num5 * num5;
              if (num4 == 0)
              {
                minDistance = num6;
                num1 = 0;
              }
              else if (minDistance > num6)
              {
                minDistance = num6;
                num1 = num4;
              }
              ++num4;
            }
            while (num4 < computer_corners_centers.Count);
          }
          if (num1 != -1)
            ((xyClass) user_corners_centers[index1]).closestCornerIndex = num1;
          ++index1;
        }
        while (index1 < user_corners_centers.Count);
      }
      return user_corners_centers;
    }

    public float GradeCalc(int missingCornersCnt, int extraCornersCnt, ArrayList computer_corners_centers)
    {
      // Each error costs 100 / Count. For 6 corners 2 errors give 66.67. The result is clamped at 0.
      float num = (float) (100.0 - 100.0 / computer_corners_centers.Count * (double) (missingCornersCnt + extraCornersCnt));
      if ((double) num < 0.0)
        num = 0.0f;
      return num;
    }

    /// <summary>
    /// The counters add to this instance's totals, so use a fresh Assessment per attempt. A
    /// computer corner is missing when no user centre chose it as closest. It is drawn without the
    /// rectangle offset.
    /// </summary>
    public float displayDismatchedCorners(ArrayList user_corners_centers, ArrayList computer_corners_centers, int rectangleLeft, int rectangleTop, Graphics g1, Graphics g2, PictureBox picBox1, PictureBox picBox2, int radius)
    {
      int index1 = 0;
      if (0 < computer_corners_centers.Count)
      {
        do
        {
          bool matched = false;
          int index2 = 0;
          if (0 < user_corners_centers.Count)
          {
            do
            {
              if (index1 == ((xyClass) user_corners_centers[index2]).closestCornerIndex)
              {
                matched = true;
                break;
              }
              ++index2;
            }
            while (index2 < user_corners_centers.Count);
          }
          if (!matched)
          {
            Color darkMagenta = Color.DarkMagenta;
            Draw.drawCircle(g1, (xyClass) computer_corners_centers[index1], 0, 0, radius, darkMagenta);
            ++this.missingCornersCnt;
          }
          ++index1;
        }
        while (index1 < computer_corners_centers.Count);
      }
      int index3 = 0;
      if (0 < user_corners_centers.Count)
      {
        do
        {
          int closestCornerIndex1 = ((xyClass) user_corners_centers[index3]).closestCornerIndex;
          bool isExtra = false;
          int index2 = 0;
          if (0 < user_corners_centers.Count)
          {
            do
            {
              // A user centre is extra when an earlier centre chose the same closest corner, so n
              // centres sharing a corner give n - 1 extras. The user centre farther from the
              // shared corner is drawn red.
              if (index3 != index2)
              {
                int closestCornerIndex2 = ((xyClass) user_corners_centers[index2]).closestCornerIndex;
                if (closestCornerIndex1 == closestCornerIndex2)
                {
                  if (index2 < index3)
                    isExtra = true;
                  int x1 = ((xyClass) computer_corners_centers[closestCornerIndex1]).x;
                  int y1 = ((xyClass) computer_corners_centers[closestCornerIndex1]).y;
                  int x2 = ((xyClass) user_corners_centers[index3]).x;
                  int y2 = ((xyClass) user_corners_centers[index3]).y;
                  int x3 = ((xyClass) user_corners_centers[index2]).x;
                  int num1 = ((xyClass) user_corners_centers[index2]).y - y1;
                  int num2 = x3 - x1;
                  int num3 = y2 - y1;
                  int num4 = x2 - x1;
                  if (num4 * num4 + num3 * num3 > num2 * num2 + num1 * num1)
                  {
                    Color red = Color.Red;
                    Draw.drawCircle(g1, (xyClass) user_corners_centers[index3], rectangleLeft, rectangleTop, radius, red);
                  }
                  else
                  {
                    Color color = Color.Red;
                    Draw.drawCircle(g1, (xyClass) user_corners_centers[index2], rectangleLeft, rectangleTop, radius, color);
                  }
                }
              }
              ++index2;
            }
            while (index2 < user_corners_centers.Count);
          }
          if (isExtra)
            ++this.extraCornersCnt;
          ++index3;
        }
        while (index3 < user_corners_centers.Count);
      }
      int num5 = this.extraCornersCnt;
      this.extraCornersCnt = num5;
      int extraCornersCnt1 = num5;
      int missingCornersCnt1 = this.missingCornersCnt;
      // Same formula as GradeCalc, using the counts just gathered.
      float num6 = (float) (100.0 - 100.0 / computer_corners_centers.Count * (double) (missingCornersCnt1 + extraCornersCnt1));
      if ((double) num6 < 0.0)
        num6 = 0.0f;
      return num6;
    }

    public int getMissingCornersCnt()
    {
      return this.missingCornersCnt;
    }

    public int getExtraCornersCnt()
    {
      return this.extraCornersCnt;
    }

    public Assessment()
    {
      this.missingCornersCnt = 0;
      this.extraCornersCnt = 0;
    }
  }
}
