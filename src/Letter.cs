/// <summary>
/// The characters of Level1's letter list, named as Lib's switches use them.
/// </summary>
public class Letter
{
    public const char hamza = '\u0621';
    public const char alef_with_maddah = '\u0622';
    public const char alef_with_hamza_up = '\u0623';
    public const char waw_with_hamza = '\u0624';
    public const char alef_with_hamza_down = '\u0625';
    public const char hamza_ala_nabira = '\u0626';
    public const char alef = '\u0627';
    public const char baa = '\u0628';
    public const char taa_marboota = '\u0629';
    public const char taa = '\u062A';
    public const char thaa = '\u062B';
    public const char jeem = '\u062C';
    public const char haa7 = '\u062D';
    public const char khaa = '\u062E';
    public const char dal = '\u062F';
    public const char thal = '\u0630';
    public const char raa = '\u0631';
    public const char zay = '\u0632';
    public const char seen = '\u0633';
    public const char sheen = '\u0634';
    public const char sad = '\u0635';
    public const char dad = '\u0636';
    public const char tah = '\u0637';
    public const char thah = '\u0638';
    public const char ain = '\u0639';
    public const char ghain = '\u063A';
    public const char faa = '\u0641';
    public const char qaf = '\u0642';
    public const char kaf = '\u0643';
    public const char lam = '\u0644';
    public const char meem = '\u0645';
    public const char noon = '\u0646';
    public const char haa = '\u0647';
    public const char waw = '\u0648';
    public const char alef_maqsora = '\u0649';
    public const char yaa = '\u064A';
    public const char space = ' ';
}
