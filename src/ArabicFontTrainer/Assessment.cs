/*
 * Grades a user's corner marks against the corners the computer found. getClosestCorners must run
 * first: it stores in each user centre the index of its nearest computer corner.
 * displayDismatchedCorners then reads those indices. It draws each computer corner that no user
 * centre chose, drawn dark magenta and counted as missing. It draws user centres that share a
 * corner in red and counts them as extra. It turns both counts into a 0–100 grade. The counts live
 * on the instance and can be read back through the two getters.
 */
using System;
using System.Collections;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
namespace ArabicFontTrainer
{
  public class Assessment
  {
    public static float totalErrorPercentage;
    /// <summary>
    /// Set to 1 by Recognition.strtPointIsValid and raised by one for each newly matched point in
    /// Recognition.otherPointIsValid.
    /// </summary>
    public static float userScore;
    /// <summary>
    /// Only the constructor zeroes this and extraCornersCnt, so a second displayDismatchedCorners
    /// call on the same instance adds to the earlier counts.
    /// </summary>
    private int missingCornersCnt;
    private int extraCornersCnt;

    /// <summary>
    /// Nearest is by squared distance, and the strict comparison keeps the earliest corner on ties.
    /// Example: user (0,0) against corners (3,4) and (1,1) gives 25 and 2, so index 1. The user
    /// objects are changed in place, and the same list is returned. With no computer corners
    /// closestIndex stays -1 and nothing is written.
    /// </summary>
    public ArrayList getClosestCorners(ArrayList user_corners_centers, ArrayList computer_corners_centers)
    {
      int closestIndex = -1;
      int minDistance = 0;
      int userIndex = 0;
      if (0 < user_corners_centers.Count)
      {
        do
        {
          int userX = ((xyClass) user_corners_centers[userIndex]).x;
          int userY = ((xyClass) user_corners_centers[userIndex]).y;
          int computerIndex = 0;
          if (0 < computer_corners_centers.Count)
          {
            do
            {
              int x = ((xyClass) computer_corners_centers[computerIndex]).x;
              int y = ((xyClass) computer_corners_centers[computerIndex]).y;
              int dy = userY - y;
              int distance = (userX - x) * (userX - x) + dy * dy;
              if (computerIndex == 0)
              {
                minDistance = distance;
                closestIndex = 0;
              }
              else if (minDistance > distance)
              {
                minDistance = distance;
                closestIndex = computerIndex;
              }
              ++computerIndex;
            }
            while (computerIndex < computer_corners_centers.Count);
          }
          if (closestIndex != -1)
            ((xyClass) user_corners_centers[userIndex]).closestCornerIndex = closestIndex;
          ++userIndex;
        }
        while (userIndex < user_corners_centers.Count);
      }
      return user_corners_centers;
    }

    /// <summary>
    /// Uses only its arguments, not the instance counts; the parameters shadow the fields of the
    /// same names.
    /// </summary>
    public float GradeCalc(int missingCornersCnt, int extraCornersCnt, ArrayList computer_corners_centers)
    {
      // Each error costs 100 / Count. For 6 corners 2 errors give 66.67. The result is clamped at 0.
      float grade = (float) (100.0 - 100.0 / computer_corners_centers.Count * (missingCornersCnt + extraCornersCnt));
      if (grade < 0.0)
        grade = 0.0f;
      return grade;
    }

    public float displayDismatchedCorners(ArrayList user_corners_centers, ArrayList computer_corners_centers, int rectangleLeft, int rectangleTop, Graphics g1, Graphics g2, PictureBox picBox1, PictureBox picBox2, int radius)
    {
      int computerIndex = 0;
      if (0 < computer_corners_centers.Count)
      {
        do
        {
          bool matched = false;
          int userIndex = 0;
          if (0 < user_corners_centers.Count)
          {
            do
            {
              // A computer corner counts as matched as soon as any user centre names it as its
              // closest corner.
              if (computerIndex == ((xyClass) user_corners_centers[userIndex]).closestCornerIndex)
              {
                matched = true;
                break;
              }
              ++userIndex;
            }
            while (userIndex < user_corners_centers.Count);
          }
          if (!matched)
          {
            // Missing corners are drawn with zero offset, while user centres below are drawn
            // shifted by rectangleLeft and rectangleTop.
            Draw.drawCircle(g1, (xyClass) computer_corners_centers[computerIndex], 0, 0, radius, Color.DarkMagenta);
            ++this.missingCornersCnt;
          }
          ++computerIndex;
        }
        while (computerIndex < computer_corners_centers.Count);
      }
      int index = 0;
      if (0 < user_corners_centers.Count)
      {
        do
        {
          int closestCornerIndex = ((xyClass) user_corners_centers[index]).closestCornerIndex;
          bool isExtra = false;
          int otherIndex = 0;
          if (0 < user_corners_centers.Count)
          {
            do
            {
              // A user centre is extra when an earlier centre chose the same closest corner, so n
              // centres sharing a corner give n - 1 extras. The user centre farther from the
              // shared corner is drawn red.
              if (index != otherIndex)
              {
                if (closestCornerIndex == ((xyClass) user_corners_centers[otherIndex]).closestCornerIndex)
                {
                  if (otherIndex < index)
                    isExtra = true;
                  int cornerX = ((xyClass) computer_corners_centers[closestCornerIndex]).x;
                  int cornerY = ((xyClass) computer_corners_centers[closestCornerIndex]).y;
                  int dx = ((xyClass) user_corners_centers[index]).x - cornerX;
                  int dy = ((xyClass) user_corners_centers[index]).y - cornerY;
                  int otherDx = ((xyClass) user_corners_centers[otherIndex]).x - cornerX;
                  int otherDy = ((xyClass) user_corners_centers[otherIndex]).y - cornerY;
                  // Each sharing pair is visited twice, once from each side. At equal distance the
                  // strict comparison draws the other centre on each visit, so both end up red.
                  if (dx * dx + dy * dy > otherDx * otherDx + otherDy * otherDy)
                    Draw.drawCircle(g1, (xyClass) user_corners_centers[index], rectangleLeft, rectangleTop, radius, Color.Red);
                  else
                    Draw.drawCircle(g1, (xyClass) user_corners_centers[otherIndex], rectangleLeft, rectangleTop, radius, Color.Red);
                }
              }
              ++otherIndex;
            }
            while (otherIndex < user_corners_centers.Count);
          }
          if (isExtra)
            ++this.extraCornersCnt;
          ++index;
        }
        while (index < user_corners_centers.Count);
      }
      // Same formula as GradeCalc over the accumulated counts: 5 corners with 1 missing and 1
      // extra give 100 - 20 * 2 = 60.
      float grade = (float) (100.0 - 100.0 / computer_corners_centers.Count * (this.missingCornersCnt + this.extraCornersCnt));
      if (grade < 0.0)
        grade = 0.0f;
      return grade;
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
