/*
 * Gives learner feedback in two ways. A balloon tooltip on the picture box suggests lowering
 * accuracy when misses dominate. A letter's pronunciation is played from a wav file in Sounds/,
 * and a message box appears when that file does not exist. Both sound paths go through playSound,
 * which swallows load and play errors.
 */
using System.IO;
using System.Media;
using System.Timers;
using System.Windows.Forms;

public class Hints
{
    public static string SOUNDS_PATH = "Sounds/";

    public static void showRecToRedAccToolTip(ToolTip picBoxToolTip, PictureBox picBox, int missCntr, int hitMissCntr)
    {
        // Needs more than 10 misses and a miss share above 90%: 19 of 20 (95%) shows the tip,
        // while 10 of 10 does not. The float division means a hitMissCntr of 0 yields infinity,
        // which passes.
        if (missCntr > 10 && (((float)missCntr / hitMissCntr) * 100) > 90)
        {
            picBoxToolTip.AutoPopDelay = 5000;
            picBoxToolTip.ShowAlways = false;
            picBoxToolTip.IsBalloon = true;
            picBoxToolTip.SetToolTip(picBox, "لتصبح الكتابة أكثر سلاسة جرّب أن تخفّض من الدّقة\n Try to decrease accuracy to ease your handwriting");
        }
    }

    public static void playSound(string soundFilePath)
    {
        SoundPlayer myPlayer = new System.Media.SoundPlayer();
        try
        {
            myPlayer.SoundLocation = soundFilePath;
            // Load reads the file synchronously, and Play then starts playback without waiting for
            // it to finish.
            myPlayer.Load();
            myPlayer.Play();
        }
        catch (System.Exception)
        {
            //ignore this kind of exception
        }
    }

    public static void pronounce(string arabicLetter)
    {
        string letter = Lib.getLetter(arabicLetter);
        string myFilePath = SOUNDS_PATH + letter + ".wav";
        // The explicit existence check turns a missing file into a visible message instead of the
        // silent catch in playSound.
        if (!File.Exists(myFilePath))
        {
            MessageBox.Show("صوت نطق هذا الحرف غير متوفر بعد\nPronunciation for this letter is not yet available",
                            "!Warning - تنبيه",
                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                            MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
        }
        else
        {
            playSound(myFilePath);
        }
    }

}
