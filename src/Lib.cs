/*
 * Maps a string of Arabic letters to the file paths of pre-drawn letter shapes, one path per drawn
 * character, plus a parallel list of connection types. getFilesNames walks the string and sends
 * each character to a private handler for its letter family, passing the string, the index and a
 * base name. The handler looks at the characters before and after it, and for some families two
 * away, to pick an isolated, start, middle or end shape with a neighbour-specific suffix, and
 * reports the link through its out parameter. A fixed set of non-joining characters acts as a
 * break throughout: a letter after one begins a new group, and a hamza, space, shadda or the end
 * of the text after it makes it final or isolated. objectToBeDrawnIsValid is a separate check;
 * getFilesNames does not call it and skips characters it has no case for.
 */
using System;

public class Lib
{
    //connection types
    public static String LEFT_RIGHT_DEFAULT_LINK = "left_right_min_max_link";
    /// <summary>
    /// Handlers assign one of these strings to their out connType, and getFilesNames stores it in
    /// connTypes beside the path for the same character.
    /// </summary>
    public static String LEFT_DEFAULT_LINK = "left_min_max_link";
    public static String RIGHT_DEFAULT_LINK = "right_min_max_link";
    /// <summary>
    /// Reported for middle shapes, which join the letters on both sides.
    /// </summary>
    public static String LEFT_RIGHT_SEQUENTIAL_LINK = "left_right_sequential_link";
    /// <summary>
    /// Reported for isolated shapes, spaces, hamza and the combined lam-alef start shapes, none of
    /// which join a neighbour in this scheme.
    /// </summary>
    public static String No_LINK = "no_link";
    /// <summary>
    /// Reported for start shapes, which join only the following letter.
    /// </summary>
    public static String LEFT_SEQUENTIAL_LINK = "left_sequential_link";
    /// <summary>
    /// Reported for end shapes, which join only the preceding letter.
    /// </summary>
    public static String RIGHT_SEQUENTIAL_LINK = "right_sequential_link";

    //marks that may appear between letters
    private const char fathatan = '\u064B';
    /// <summary>
    /// Across the handlers shadda is treated like a space: a letter after it starts again and a
    /// letter before it takes an end or isolated shape. fathatan appears only in the validity
    /// check, and getFilesNames has no case for either mark, so neither adds an entry.
    /// </summary>
    private const char shadda = '\u0651';

    /*
    Notic that we can't use this class to get Letter only, because of some letters has same shape in some cases
    we need to know its neighbors to decide the right learning letter
    */
    private String alefs(String objectToBeDrawn, int i, out String connType, String letterName)
    {
        // Handles the four alef forms. An alef never links to the letter after it, so only the
        // previous character matters: at index 0 or after a break it keeps its bare name with
        // No_LINK, and after a joining letter it takes the _end name with a right link.
        if (i == 0)
        {
            connType = Lib.No_LINK;
            return letterName;
        }
        else
            switch (objectToBeDrawn[i - 1])
            {
                // This list of non-joining characters recurs in every handler: the alef forms,
                // waw_with_hamza, hamza, dal, thal, raa, zay, waw, shadda and space. A letter
                // after any of them begins a new group, so it cannot take an end or middle shape.
                case Letter.alef:
                case Letter.alef_with_maddah:
                case Letter.alef_with_hamza_up:
                case Letter.waw_with_hamza:
                case Letter.alef_with_hamza_down:
                case Letter.hamza:
                case Letter.dal:
                case Letter.thal:
                case Letter.raa:
                case Letter.zay:
                case Letter.waw:
                case shadda:
                case Letter.space:
                    connType = Lib.No_LINK;
                    return letterName;
                // After a lam the alef is already part of the lam's shape, because the lam
                // handlers pick a combined lam-alef name whenever the next character is one of
                // these alefs. The marker continue makes getFilesNames add neither a path nor a
                // connection type for this index.
                case Letter.lam:
                    connType = Lib.No_LINK;
                    return "continue";
                default:
                    connType = Lib.RIGHT_SEQUENTIAL_LINK;
                    // Example: baa then alef. At i = 1 the previous baa joins, so the result is
                    // alef_end with RIGHT_SEQUENTIAL_LINK.
                    return letterName + "_end";
            }
    }

    //baa taa thaa noon yaa haa start letter
    private String baa_taa_thaa_noon_yaa_haa_start(String objectToBeDrawn, int i, out String connType, String letterName)
    {
        // Start shapes link leftward by default; only the isolated branch below resets this to
        // No_LINK.
        connType = Lib.LEFT_SEQUENTIAL_LINK;
        // The end of the text counts as a space, so a one-letter text gets the isolated form.
        char next = (i + 1) <= (objectToBeDrawn.Length - 1) ? objectToBeDrawn[i + 1] : Letter.space;
        // A joining haa takes its start form whatever follows, and its connection stays
        // LEFT_SEQUENTIAL_LINK. Before a break it takes the isolated form below.
        if (objectToBeDrawn[i] == Letter.haa && next != Letter.hamza && next != Letter.space)
            return "haa_start";
        // The family of the next letter picks the start variant. Example: baa followed by meem
        // gives baa_start_before_meem with LEFT_SEQUENTIAL_LINK.
        switch (next)
        {
            case Letter.hamza:
            case Letter.space:
                connType = Lib.No_LINK;
                return letterName;
            // A yaa-type next letter needs a look two ahead. If that yaa ends the group (hamza,
            // space or the end of the text after it), the shape is _start_before_yaa_end;
            // otherwise the yaa goes on as a middle and the _start_before_baa shape is used.
            // Example: noon, yaa, space gives noon_start_before_yaa_end, while noon, yaa, taa
            // gives noon_start_before_baa.
            case Letter.hamza_ala_nabira:
            case Letter.yaa:
            case Letter.alef_maqsora:
                {
                    int j = i + 2;
                    if (j <= objectToBeDrawn.Length - 1)
                    {
                        switch (objectToBeDrawn[j])
                        {
                            case Letter.hamza:
                            case Letter.space:
                                return letterName + "_start_before_yaa_end";
                            default:
                                return letterName + "_start_before_baa";
                        }
                    }
                    else
                        return letterName + "_start_before_yaa_end";
                }
            // Dal, thal, raa and zay share the _start_before_baa shape with the baa family, even
            // though they are in the break list that makes the letter after them start over.
            case Letter.baa:
            case Letter.taa:
            case Letter.thaa:
            case Letter.dal:
            case Letter.thal:
            case Letter.raa:
            case Letter.zay:
            case Letter.noon:
                return letterName + "_start_before_baa";
            case Letter.sad:
            case Letter.dad:
            case Letter.tah:
            case Letter.thah:
                return letterName + "_start_before_sad_dad_tah_thah";
            case Letter.jeem:
            case Letter.haa7:
            case Letter.khaa:
                return letterName + "_start_before_haa7";
            case Letter.meem:
                return letterName + "_start_before_meem";
            // Before a haa the shape depends on whether that haa is final. With hamza, space or
            // the end of the text after it the result is the plain _start; otherwise it is
            // _start_before_haa.
            case Letter.haa:
                {
                    int j = i + 2;
                    if (j <= objectToBeDrawn.Length - 1)
                    {
                        switch (objectToBeDrawn[j])
                        {
                            case Letter.hamza:
                            case Letter.space:
                                return letterName + "_start";
                            default:
                                return letterName + "_start_before_haa";
                        }
                    }
                    else
                        return letterName + "_start";
                }
            // Any other next letter, shadda included, gives the plain start shape with the left
            // link set above.
            default:
                return letterName + "_start";
        }
    }

    //after selecting letter for start this function tests if need yaa letter end or another middle connection
    private String yaa_end(String objectToBeDrawn, int i, out String connType, String letterName)
    {
        // Chooses the final shape of a yaa, alef_maqsora or hamza_ala_nabira from the letter
        // before it. It reads index i - 1 unchecked, and the callers here reach it only with i of
        // at least 1. The connection is always a right link, overwriting whatever the caller set.
        connType = Lib.RIGHT_SEQUENTIAL_LINK;
        switch (objectToBeDrawn[i - 1])
        {
            case Letter.hamza_ala_nabira:
            case Letter.baa:
            case Letter.taa:
            case Letter.thaa:
            case Letter.noon:
            case Letter.alef_maqsora:
            case Letter.yaa:
                {
                    // When the previous letter is itself baa-type, the letter two back shows
                    // whether that baa started the group (break character or nothing there) or
                    // sits in the middle. Example: baa, yaa as the whole text. At i = 1, j is -1,
                    // so the result is yaa_end_after_baa_faa_kaf_lam.
                    int j = i - 2;
                    if (j >= 0)
                        switch (objectToBeDrawn[j])
                        {
                            case Letter.alef:
                            case Letter.alef_with_maddah:
                            case Letter.alef_with_hamza_up:
                            case Letter.waw_with_hamza:
                            case Letter.alef_with_hamza_down:
                            case Letter.hamza:
                            case Letter.dal:
                            case Letter.thal:
                            case Letter.raa:
                            case Letter.zay:
                            case Letter.waw:
                            case shadda:
                            case Letter.space:
                                return letterName + "_end_after_baa_faa_kaf_lam";
                            default:
                                return letterName + "_end_after_sad_OR_baa_middle";
                        }
                    return letterName + "_end_after_baa_faa_kaf_lam";
                }
            case Letter.faa:
            case Letter.qaf:
            case Letter.kaf:
            case Letter.lam:
                return letterName + "_end_after_baa_faa_kaf_lam";
            // Sad and dad use the same end shape as a yaa after a middle baa-type letter.
            case Letter.sad:
            case Letter.dad:
                return letterName + "_end_after_sad_OR_baa_middle";
            // Any other joining letter before it gives the _end_after_other_letters shape.
            default:
                return letterName + "_end_after_other_letters";
        }
    }

    //all baa taa thaa noon yaa haa configurations to select letter
    private String baa_taa_thaa_noon_yaa_haa(String objectToBeDrawn, int i, out String connType, String letterName)
    {
        //start first bef first
        if (i == 0)
        {
            // Index 0 has nothing before it, so the start handler decides between the isolated and
            // start shapes from what follows.
            return baa_taa_thaa_noon_yaa_haa_start(objectToBeDrawn, 0, out connType, letterName);
        }
        else
            if (i + 1 <= objectToBeDrawn.Length - 1)
            {
                // This block covers letters that have a character after them. Every path inside
                // returns, so the braced block after it runs only for the last character of the
                // text. After a break the letter starts a new group through the start handler.
                switch (objectToBeDrawn[i - 1])
                {
                    case Letter.alef:
                    case Letter.alef_with_maddah:
                    case Letter.alef_with_hamza_up:
                    case Letter.waw_with_hamza:
                    case Letter.alef_with_hamza_down:
                    case Letter.hamza:
                    case Letter.dal:
                    case Letter.thal:
                    case Letter.raa:
                    case Letter.zay:
                    case Letter.waw:
                    case shadda:
                    case Letter.space:
                        return baa_taa_thaa_noon_yaa_haa_start(objectToBeDrawn, i, out connType, letterName);
                    // After a baa-type letter the current and next letters also matter, because
                    // runs of baa-type letters and haa ligatures use their own middle shapes.
                    case Letter.hamza_ala_nabira:
                    case Letter.baa:
                    case Letter.taa:
                    case Letter.thaa:
                    case Letter.noon:
                    case Letter.alef_maqsora:
                    case Letter.yaa:
                        // The current letter is tested here because haa shares this handler but
                        // follows different rules from the baa family after a baa-type letter.
                        switch (objectToBeDrawn[i])
                        {
                            case Letter.hamza_ala_nabira:
                            case Letter.baa:
                            case Letter.taa:
                            case Letter.thaa:
                            case Letter.noon:
                            case Letter.alef_maqsora:
                            case Letter.yaa:
                                switch (objectToBeDrawn[i + 1])
                                {
                                    // A baa-type letter between two others is a middle. Plain
                                    // _middle with LEFT_RIGHT_SEQUENTIAL_LINK is used only when
                                    // the letter two back is also baa-type. Otherwise, including
                                    // when there is nothing two back, the _middle_between_2baa
                                    // shape with LEFT_RIGHT_DEFAULT_LINK is used; no other path in
                                    // this class reports that link type.
                                    case Letter.hamza_ala_nabira:
                                    case Letter.baa:
                                    case Letter.taa:
                                    case Letter.thaa:
                                    case Letter.noon:
                                    case Letter.alef_maqsora:
                                    case Letter.yaa:
                                        {
                                            // Example: baa, baa, noon, taa. At i = 2 the letter
                                            // two back is baa, so noon_middle. For baa, noon, taa,
                                            // at i = 1, i - 2 is -1, so noon_middle_between_2baa.
                                            if ((i - 2) >= 0)
                                                switch (objectToBeDrawn[i - 2])
                                                {
                                                    case Letter.hamza_ala_nabira:
                                                    case Letter.baa:
                                                    case Letter.taa:
                                                    case Letter.thaa:
                                                    case Letter.noon:
                                                    case Letter.alef_maqsora:
                                                    case Letter.yaa:
                                                        connType = Lib.LEFT_RIGHT_SEQUENTIAL_LINK;
                                                        return letterName + "_middle";
                                                    default:
                                                        connType = Lib.LEFT_RIGHT_DEFAULT_LINK;
                                                        return letterName + "_middle_between_2baa";

                                                }
                                            connType = Lib.LEFT_RIGHT_DEFAULT_LINK;
                                            return letterName + "_middle_between_2baa";
                                        }
                                    // Before a hamza, space or shadda the letter is final.
                                    // Yaa-type letters get their end shape from yaa_end, and the
                                    // others get the plain _end.
                                    case Letter.hamza:
                                    case Letter.space:
                                    case shadda:
                                        connType = Lib.RIGHT_SEQUENTIAL_LINK;
                                        switch (objectToBeDrawn[i])
                                        {
                                            case Letter.hamza_ala_nabira:
                                            case Letter.alef_maqsora:
                                            case Letter.yaa:
                                                return yaa_end(objectToBeDrawn, i, out connType, letterName);
                                            default:
                                                return letterName + "_end";
                                        }
                                    // Before jeem, haa7, khaa, the sad group or meem a dedicated
                                    // middle shape is chosen, each with a two-sided sequential
                                    // link.
                                    case Letter.haa7:
                                    case Letter.khaa:
                                    case Letter.jeem:
                                        connType = Lib.LEFT_RIGHT_SEQUENTIAL_LINK;
                                        return letterName + "_middle_before_haa7";
                                    case Letter.sad:
                                    case Letter.dad:
                                    case Letter.tah:
                                    case Letter.thah:
                                        connType = Lib.LEFT_RIGHT_SEQUENTIAL_LINK;
                                        return letterName + "_middle_before_sad_dad_tah_thah";
                                    case Letter.meem:
                                        connType = Lib.LEFT_RIGHT_SEQUENTIAL_LINK;
                                        return letterName + "_middle_before_meem";
                                    default:
                                        connType = Lib.LEFT_RIGHT_SEQUENTIAL_LINK;
                                        return letterName + "_middle";
                                }
                            case Letter.haa:
                                {
                                    // A haa in the middle after a baa-type letter is drawn through
                                    // a ligature. Which haa shape is used depends on whether that
                                    // baa-type letter itself started the group. Before a break it
                                    // is final and takes the end form.
                                    switch (objectToBeDrawn[i + 1])
                                    {
                                        case Letter.hamza:
                                        case Letter.space:
                                        case shadda:
                                            connType = Lib.RIGHT_SEQUENTIAL_LINK;
                                            return letterName + "_end";
                                    }
                                    // From here on the haa joins on both sides. The names returned
                                    // below are fixed haa names rather than built from letterName.
                                    connType = Lib.LEFT_RIGHT_SEQUENTIAL_LINK;
                                    //start before haa because ligatures
                                    if ((i - 2) >= 0)
                                        switch (objectToBeDrawn[i - 2])
                                        {
                                            case Letter.alef:
                                            case Letter.alef_with_maddah:
                                            case Letter.alef_with_hamza_up:
                                            case Letter.waw_with_hamza:
                                            case Letter.alef_with_hamza_down:
                                            case Letter.hamza:
                                            case Letter.dal:
                                            case Letter.thal:
                                            case Letter.raa:
                                            case Letter.zay:
                                            case Letter.waw:
                                            case shadda:
                                            case Letter.space:
                                                return "haa_middle_after_baa_start";
                                            default:
                                                return "haa_middle";
                                        }
                                    // With nothing two back, the baa-type letter before is the
                                    // first character, so it counts as a group start. Example:
                                    // baa, haa, meem. At i = 1, i - 2 is -1, giving
                                    // haa_middle_after_baa_start.
                                    return "haa_middle_after_baa_start";
                                }
                            // Other current characters fall back to the plain end or middle shape,
                            // decided only by the next character.
                            default:
                                switch (objectToBeDrawn[i + 1])
                                {
                                    case Letter.hamza:
                                    case Letter.space:
                                    case shadda:
                                        connType = Lib.RIGHT_SEQUENTIAL_LINK;
                                        return letterName + "_end";
                                    default:
                                        connType = Lib.LEFT_RIGHT_SEQUENTIAL_LINK;
                                        return letterName + "_middle";
                                }
                        }
                    // After any other joining letter the next character decides. Only baa-type
                    // letters get the before-haa7 and before-meem middle shapes here, so a haa
                    // before jeem or meem falls to plain haa_middle, and no before-sad variant is
                    // chosen in this branch.
                    default:
                        switch (objectToBeDrawn[i + 1])
                        {
                            case Letter.hamza:
                            case Letter.space:
                            case shadda:
                                connType = Lib.RIGHT_SEQUENTIAL_LINK;
                                // yaa_end sets its own right link, so the assignment just above is
                                // only kept for the plain _end result.
                                switch (objectToBeDrawn[i])
                                {
                                    case Letter.hamza_ala_nabira:
                                    case Letter.alef_maqsora:
                                    case Letter.yaa:
                                        return yaa_end(objectToBeDrawn, i, out connType, letterName);
                                    default:
                                        return letterName + "_end";
                                }
                            case Letter.jeem:
                            case Letter.haa7:
                            case Letter.khaa:
                                connType = Lib.LEFT_RIGHT_SEQUENTIAL_LINK;
                                switch (objectToBeDrawn[i])
                                {
                                    case Letter.hamza_ala_nabira:
                                    case Letter.baa:
                                    case Letter.taa:
                                    case Letter.thaa:
                                    case Letter.noon:
                                    case Letter.alef_maqsora:
                                    case Letter.yaa:
                                        return letterName + "_middle_before_haa7";
                                    default:
                                        return letterName + "_middle";
                                }
                            case Letter.meem:
                                connType = Lib.LEFT_RIGHT_SEQUENTIAL_LINK;
                                switch (objectToBeDrawn[i])
                                {
                                    case Letter.hamza_ala_nabira:
                                    case Letter.baa:
                                    case Letter.taa:
                                    case Letter.thaa:
                                    case Letter.noon:
                                    case Letter.alef_maqsora:
                                    case Letter.yaa:
                                        return letterName + "_middle_before_meem";
                                    default:
                                        return letterName + "_middle";
                                }
                            default:
                                connType = Lib.LEFT_RIGHT_SEQUENTIAL_LINK;
                                return letterName + "_middle";
                        }
                }
            }
        {
            /*if letter after space or link that has no new connection then draw new start letter*/
            switch (objectToBeDrawn[i - 1])
            {
                case Letter.alef:
                case Letter.alef_with_maddah:
                case Letter.alef_with_hamza_up:
                case Letter.waw_with_hamza:
                case Letter.alef_with_hamza_down:
                case Letter.hamza:
                case Letter.dal:
                case Letter.thal:
                case Letter.raa:
                case Letter.zay:
                case Letter.waw:
                case shadda:
                case Letter.space:
                    // The last character after a break has no joined neighbour on either side, so
                    // the bare name with No_LINK is its isolated shape.
                    connType = Lib.No_LINK;
                    return letterName;
                // After a joining letter the final character takes an end shape with a right link;
                // yaa-type letters go through yaa_end for their context-specific end.
                default:
                    connType = Lib.RIGHT_SEQUENTIAL_LINK;
                    switch (objectToBeDrawn[i])
                    {
                        case Letter.hamza_ala_nabira:
                        case Letter.alef_maqsora:
                        case Letter.yaa:
                            return yaa_end(objectToBeDrawn, i, out connType, letterName);
                        default:
                            return letterName + "_end";
                    }
            }
        }
    }

    //all jeem haa7 khaa start configurations to select startup letter
    private String jeem_haa7_khaa_start(String objectToBeDrawn, int i, out String connType, String letterName)
    {
        // Start shapes of jeem, haa7 and khaa link left unless a break or the end of the text
        // follows.
        connType = Lib.LEFT_SEQUENTIAL_LINK;
        // The end of the text counts as a space, so a one-letter text gets the isolated form.
        switch ((i + 1) <= (objectToBeDrawn.Length - 1) ? objectToBeDrawn[i + 1] : Letter.space)
        {
            // Sad, dad, tah, thah and haa after it share the _start_before_haa&yaa shape.
            case Letter.sad:
            case Letter.dad:
            case Letter.tah:
            case Letter.thah:
            case Letter.haa:
                return letterName + "_start_before_haa&yaa";
            // A yaa-type letter counts only when it is the last character of the whole text. A yaa
            // followed by a space or by more letters gives the plain _start. Example: jeem, yaa
            // (length 2): i + 1 is 1, the last index, so jeem_start_before_haa&yaa.
            case Letter.hamza_ala_nabira:
            case Letter.yaa:
            case Letter.alef_maqsora:
                if ((i + 1) == (objectToBeDrawn.Length - 1))
                    return letterName + "_start_before_haa&yaa";
                else
                    return letterName + "_start";
            // Jeem-family letters, raa, zay and meem after it select the
            // _start_before_haa7&raa&meem shape.
            case Letter.jeem:
            case Letter.haa7:
            case Letter.khaa:
            case Letter.raa:
            case Letter.zay:
            case Letter.meem:
                return letterName + "_start_before_haa7&raa&meem";
            // A following space, hamza or shadda, or the end of the text, leaves the letter
            // isolated with No_LINK.
            case Letter.space:
            case Letter.hamza:
            case shadda:
                connType = Lib.No_LINK;
                return letterName;
            default:
                return letterName + "_start";
        }
    }

    //all jeem haa7 khaa configurations to select letter
    private String jeem_haa7_khaa(String objectToBeDrawn, int i, out String connType, String letterName)
    {
        //start first bef first
        if (i == 0)
        {
            return jeem_haa7_khaa_start(objectToBeDrawn, 0, out connType, letterName);
        }
        else
        {//middle letters
            // For a character with a successor, the previous and next letters pick the shape
            // together. Every path inside returns, so the braced block after this if runs only for
            // the last index.
            if (i != objectToBeDrawn.Length - 1)
            {
                switch (objectToBeDrawn[i - 1])
                {
                    case Letter.alef:
                    case Letter.alef_with_maddah:
                    case Letter.alef_with_hamza_up:
                    case Letter.waw_with_hamza:
                    case Letter.alef_with_hamza_down:
                    case Letter.hamza:
                    case Letter.dal:
                    case Letter.thal:
                    case Letter.raa:
                    case Letter.zay:
                    case Letter.waw:
                    case shadda:
                    case Letter.space:
                        return jeem_haa7_khaa_start(objectToBeDrawn, i, out connType, letterName);
                    // After a baa-type letter the dedicated _after_baa_taa_thaa_noon_yaa shapes
                    // are used: the end shape before a break, the middle shape otherwise.
                    case Letter.hamza_ala_nabira:
                    case Letter.baa:
                    case Letter.taa:
                    case Letter.thaa:
                    case Letter.noon:
                    case Letter.alef_maqsora:
                    case Letter.yaa:
                        switch (objectToBeDrawn[i + 1])
                        {
                            case Letter.hamza:
                            case Letter.space:
                            case shadda:
                                connType = Lib.RIGHT_SEQUENTIAL_LINK;
                                return letterName + "_end_after_baa_taa_thaa_noon_yaa";
                            default:
                                connType = Lib.LEFT_RIGHT_SEQUENTIAL_LINK;
                                return letterName + "_middle_after_baa_taa_thaa_noon_yaa";
                        }
                    // After lam or kaf the shared helper picks between the _after_lam_kaf shapes
                    // and the plain ones by looking two characters back.
                    case Letter.lam:
                    case Letter.kaf:
                        switch (objectToBeDrawn[i + 1])
                        {
                            case Letter.hamza:
                            case Letter.space:
                            case shadda:
                                return meem_haa7_after_lam_kaf_middle_end(objectToBeDrawn, i, out connType, letterName, "end");
                            default:
                                return meem_haa7_after_lam_kaf_middle_end(objectToBeDrawn, i, out connType, letterName, "middle");
                        }
                    default:
                        {
                            switch (objectToBeDrawn[i + 1])
                            {
                                case Letter.hamza:
                                case Letter.space:
                                case shadda:
                                    connType = Lib.RIGHT_SEQUENTIAL_LINK;
                                    return letterName + "_end";
                                default:
                                    connType = Lib.LEFT_RIGHT_SEQUENTIAL_LINK;
                                    return letterName + "_middle";
                            }
                        }
                }
            }
        }
        {
            /*Last letter in string*/
            switch (objectToBeDrawn[i - 1])
            {
                // The last character is chosen from the previous letter alone. It uses the same
                // families as the middle cases but only end or isolated shapes.
                case Letter.hamza_ala_nabira:
                case Letter.baa:
                case Letter.taa:
                case Letter.thaa:
                case Letter.noon:
                case Letter.alef_maqsora:
                case Letter.yaa:
                    connType = Lib.RIGHT_SEQUENTIAL_LINK;
                    return letterName + "_end_after_baa_taa_thaa_noon_yaa";
                case Letter.alef:
                case Letter.alef_with_maddah:
                case Letter.alef_with_hamza_up:
                case Letter.waw_with_hamza:
                case Letter.alef_with_hamza_down:
                case Letter.hamza:
                case Letter.dal:
                case Letter.thal:
                case Letter.raa:
                case Letter.zay:
                case Letter.waw:
                case shadda:
                case Letter.space:
                    connType = Lib.No_LINK;
                    return letterName;
                case Letter.lam:
                case Letter.kaf:
                    return meem_haa7_after_lam_kaf_middle_end(objectToBeDrawn, i, out connType, letterName, "end");
                default:
                    connType = Lib.RIGHT_SEQUENTIAL_LINK;
                    return letterName + "_end";
            }
        }
    }

    //dal thal configurations to select letter
    private String dal_thal(String objectToBeDrawn, int i, out String connType, String letterName)
    {
        // getFilesNames uses this for dal, thal, raa, zay, waw, waw_with_hamza and taa_marboota.
        // They never link to the next character, so only the previous one matters, and the result
        // is either the bare name or the _end shape.
        connType = Lib.No_LINK;
        if (i == 0)
        {
            return letterName;
        }
        else
            switch (objectToBeDrawn[i - 1])
            {
                case Letter.alef:
                case Letter.alef_with_maddah:
                case Letter.alef_with_hamza_up:
                case Letter.waw_with_hamza:
                case Letter.alef_with_hamza_down:
                case Letter.hamza:
                case Letter.dal:
                case Letter.thal:
                case Letter.raa:
                case Letter.zay:
                case Letter.waw:
                case shadda:
                case Letter.space:
                    connType = Lib.No_LINK;
                    return letterName;
                // Any joining letter before it gives the end shape with a right link. Example:
                // meem, dal gives dal_end.
                default:
                    connType = Lib.RIGHT_SEQUENTIAL_LINK;
                    return letterName + "_end";
            }
    }

    //raa zay waw configurations to select letter
    private String raa_zay_waw(String objectToBeDrawn, int i, out String connType, String letterName)
    {
        // Delegates unchanged to dal_thal, so both give the same names and link types for any
        // input.
        return dal_thal(objectToBeDrawn, i, out connType, letterName);
    }

    //seen sheen start configurations to select startup letter
    private String seen_sheen_start(String objectToBeDrawn, int i, out String connType, String letterName)
    {
        // The end of the text counts as a space, so a one-letter text gets the isolated form.
        switch ((i + 1) <= (objectToBeDrawn.Length - 1) ? objectToBeDrawn[i + 1] : Letter.space)
        {
            // The only isolated case is a following break or the end of the text; anything else
            // gives the start shape. Example: seen, meem gives seen_start with
            // LEFT_SEQUENTIAL_LINK.
            case Letter.space:
            case Letter.hamza:
            case shadda:
                connType = Lib.No_LINK;
                return letterName;
            default:
                // A start form links to the letter on its left, as in the other start handlers.
                connType = Lib.LEFT_SEQUENTIAL_LINK;
                return letterName + "_start";
        }
    }

    //seen sheen configurations to select right letter
    private String seen_sheen(String objectToBeDrawn, int i, out String connType, String letterName)
    {
        //start first
        if (i == 0)
        {
            // seen_sheen is the generic handler. getFilesNames also sends tah, thah, ain, ghain,
            // faa and qaf here, so those letters get only isolated, start, middle and end shapes,
            // with no variant chosen by a particular neighbour.
            return seen_sheen_start(objectToBeDrawn, 0, out connType, letterName);
        }
        else
        {//middle and end letters
            // For a character with a successor, a break before restarts the group; otherwise the
            // next character picks the end or middle shape. The trailing braced block handles only
            // the last index, since every path here returns.
            if (i != objectToBeDrawn.Length - 1)
            {
                switch (objectToBeDrawn[i - 1])
                {
                    case Letter.alef:
                    case Letter.alef_with_maddah:
                    case Letter.alef_with_hamza_up:
                    case Letter.waw_with_hamza:
                    case Letter.alef_with_hamza_down:
                    case Letter.hamza:
                    case Letter.dal:
                    case Letter.thal:
                    case Letter.raa:
                    case Letter.zay:
                    case Letter.waw:
                    case shadda:
                    case Letter.space:
                        return seen_sheen_start(objectToBeDrawn, i, out connType, letterName);
                    default:
                        switch (objectToBeDrawn[i + 1])
                        {
                            case Letter.hamza:
                            case Letter.space:
                            case shadda:
                                connType = Lib.RIGHT_SEQUENTIAL_LINK;
                                return letterName + "_end";
                            default:
                                connType = Lib.LEFT_RIGHT_SEQUENTIAL_LINK;
                                return letterName + "_middle";
                        }
                }
            }
        }
        {
            /*Last letter in string*/
            switch (objectToBeDrawn[i - 1])
            {
                case Letter.alef:
                case Letter.alef_with_maddah:
                case Letter.alef_with_hamza_up:
                case Letter.waw_with_hamza:
                case Letter.alef_with_hamza_down:
                case Letter.hamza:
                case Letter.dal:
                case Letter.thal:
                case Letter.raa:
                case Letter.zay:
                case Letter.waw:
                case shadda:
                case Letter.space:
                    connType = Lib.No_LINK;
                    return letterName;
                // Example: ain, seen. At i = 1 the previous ain joins, so seen_end with
                // RIGHT_SEQUENTIAL_LINK.
                default:
                    connType = Lib.RIGHT_SEQUENTIAL_LINK;
                    return letterName + "_end";
            }
        }
    }

    // sad dad start configurations to select startup letter
    private String sad_dad_start(String objectToBeDrawn, int i, out String connType, String letterName, String position)
    {
        // Without a next character the sad or dad stands alone with No_LINK, as in the else branch
        // below. Each branch here sets connType itself.
        if ((i + 1) <= (objectToBeDrawn.Length - 1))
        {
            switch (objectToBeDrawn[i + 1])
            {
                case Letter.hamza:
                case Letter.space:
                case shadda:
                    connType = Lib.No_LINK;
                    return letterName;
                // Jeem-family letters, meem and haa after it share the _start_before_haa7&meem&haa
                // shape.
                case Letter.jeem:
                case Letter.haa7:
                case Letter.khaa:
                case Letter.meem:
                case Letter.haa:
                    connType = Lib.LEFT_SEQUENTIAL_LINK;
                    return letterName + "_start_before_haa7&meem&haa";
                case Letter.hamza_ala_nabira:
                case Letter.alef_maqsora:
                case Letter.yaa:
                    // A start form links to the letter on its left, as in the other start branches.
                    connType = Lib.LEFT_SEQUENTIAL_LINK;
                    // The letter two ahead decides. When the yaa ends the group (space, hamza,
                    // shadda or the end of the text after it) the _start_before_yaa shape is used;
                    // otherwise plain _start. Example: sad, yaa as the whole text gives
                    // sad_start_before_yaa.
                    if ((i + 2) <= (objectToBeDrawn.Length - 1))
                        switch (objectToBeDrawn[i + 2])
                        {
                            case Letter.space:
                            case Letter.hamza:
                            case shadda:
                                return letterName + "_start_before_yaa";
                            default:
                                return letterName + "_start";
                        }
                    else
                        return letterName + "_start_before_yaa";
                default:
                    connType = Lib.LEFT_SEQUENTIAL_LINK;
                    return letterName + "_start";
            }
        }
        else
        {
            connType = Lib.No_LINK;
            return letterName;
        }
    }

    // sad dad configurations to select letter
    private String sad_dad(String objectToBeDrawn, int i, out String connType, String letterName)
    {
        //start first
        if (i == 0)
        {
            return sad_dad_start(objectToBeDrawn, 0, out connType, letterName, "start");
        }
        else
        {//middle and end letters
            // For a character with a successor the same pattern as the other handlers applies:
            // restart after a break, otherwise choose by the next letter. The trailing braced
            // block runs only for the last index.
            if ((i + 1) <= (objectToBeDrawn.Length - 1))
            {
                switch (objectToBeDrawn[i - 1])
                {
                    case Letter.alef:
                    case Letter.alef_with_maddah:
                    case Letter.alef_with_hamza_up:
                    case Letter.waw_with_hamza:
                    case Letter.alef_with_hamza_down:
                    case Letter.hamza:
                    case Letter.dal:
                    case Letter.thal:
                    case Letter.raa:
                    case Letter.zay:
                    case Letter.waw:
                    case shadda:
                    case Letter.space:
                        return sad_dad_start(objectToBeDrawn, i, out connType, letterName, "start");
                    default:
                        // Mirrors sad_dad_start for a joined sad or dad. It picks middle shapes
                        // with a two-sided link, or the end shape before a break.
                        switch (objectToBeDrawn[i + 1])
                        {
                            case Letter.hamza:
                            case Letter.space:
                            case shadda:
                                connType = Lib.RIGHT_SEQUENTIAL_LINK;
                                return letterName + "_end";
                            case Letter.jeem:
                            case Letter.haa7:
                            case Letter.khaa:
                            case Letter.meem:
                            case Letter.haa:
                                connType = Lib.LEFT_RIGHT_SEQUENTIAL_LINK;
                                return letterName + "_middle_before_haa7&meem&haa";
                            case Letter.hamza_ala_nabira:
                            case Letter.alef_maqsora:
                            case Letter.yaa:
                                connType = Lib.LEFT_RIGHT_SEQUENTIAL_LINK;
                                // Example: baa, sad, yaa, noon. At i = 1 the letter two ahead is
                                // noon, so sad_middle; with nothing or a break after the yaa it
                                // would be sad_middle_before_yaa.
                                if ((i + 2) <= (objectToBeDrawn.Length - 1))
                                    switch (objectToBeDrawn[i + 2])
                                    {
                                        case Letter.space:
                                        case Letter.hamza:
                                        case shadda:
                                            return letterName + "_middle_before_yaa";
                                        default:
                                            return letterName + "_middle";
                                    }
                                else
                                    return letterName + "_middle_before_yaa";
                            default:
                                connType = Lib.LEFT_RIGHT_SEQUENTIAL_LINK;
                                return letterName + "_middle";
                        }
                }
            }
        }
        {
            /*Last letter in string*/
            switch (objectToBeDrawn[i - 1])
            {
                case Letter.alef:
                case Letter.alef_with_maddah:
                case Letter.alef_with_hamza_up:
                case Letter.waw_with_hamza:
                case Letter.alef_with_hamza_down:
                case Letter.hamza:
                case Letter.dal:
                case Letter.thal:
                case Letter.raa:
                case Letter.zay:
                case Letter.waw:
                case shadda:
                case Letter.space:
                    connType = Lib.No_LINK;
                    return letterName;
                // Last index: the bare name after a break, otherwise the end shape with a right
                // link.
                default:
                    connType = Lib.RIGHT_SEQUENTIAL_LINK;
                    return letterName + "_end";
            }
        }
    }

    // tah thah configurations to select letter
    private String tah_thah(String objectToBeDrawn, int i, out String connType, String letterName)
    {
        // Gives the same result as seen_sheen for any input.
        return seen_sheen(objectToBeDrawn, i, out connType, letterName);
    }

    // ain ghain configurations to select letter
    private String ain_ghain(String objectToBeDrawn, int i, out String connType, String letterName)
    {
        // Gives the same result as seen_sheen for any input.
        return seen_sheen(objectToBeDrawn, i, out connType, letterName);
    }

    // faa qaf configurations to select letter
    private String faa_qaf(String objectToBeDrawn, int i, out String connType, String letterName)
    {
        // Gives the same result as seen_sheen for any input.
        return seen_sheen(objectToBeDrawn, i, out connType, letterName);
    }

    // kaf start configurations to select startup letter
    private String kaf_start(String objectToBeDrawn, int i, out String connType, String letterName)
    {
        // Kaf names are fixed strings and letterName is not read, so every kaf shape name begins
        // with kaf whatever base name is passed.
        connType = Lib.LEFT_SEQUENTIAL_LINK;
        // The end of the text counts as a space, so a one-letter text gets the isolated form.
        switch ((i + 1) <= (objectToBeDrawn.Length - 1) ? objectToBeDrawn[i + 1] : Letter.space)
        {
            case Letter.space:
            case Letter.hamza:
            case shadda:
                connType = Lib.No_LINK;
                return "kaf";
            // Alef forms (waw_with_hamza excluded) and lam after a kaf take the _start_before_alef
            // shape.
            case Letter.alef:
            case Letter.alef_with_maddah:
            case Letter.alef_with_hamza_up:
            case Letter.alef_with_hamza_down:
            case Letter.lam:
                return "kaf_start_before_alef";
            // Jeem-family letters and meem take the _start_before_haa7_meem shape.
            case Letter.jeem:
            case Letter.haa7:
            case Letter.khaa:
            case Letter.meem:
                return "kaf_start_before_haa7_meem";
            default:
                return "kaf_start";
        }
    }

    // kaf configurations to select letter
    private String kaf(String objectToBeDrawn, int i, out String connType, String letterName)
    {
        //by defult it goes left
        connType = Lib.LEFT_SEQUENTIAL_LINK;
        // The initial link set above is replaced on every path below.
        if (i == 0)
        {
            return kaf_start(objectToBeDrawn, 0, out connType, letterName);
        }
        else
            if ((i + 1) <= (objectToBeDrawn.Length - 1))
            {
                // Middle position: a break before restarts with kaf_start; otherwise the next
                // character picks kaf_end, kaf_middle_before_alef before an alef form or lam, or
                // plain kaf_middle.
                switch (objectToBeDrawn[i - 1])
                {
                    case Letter.alef:
                    case Letter.alef_with_maddah:
                    case Letter.alef_with_hamza_up:
                    case Letter.waw_with_hamza:
                    case Letter.alef_with_hamza_down:
                    case Letter.hamza:
                    case Letter.dal:
                    case Letter.thal:
                    case Letter.raa:
                    case Letter.zay:
                    case Letter.waw:
                    case shadda:
                    case Letter.space:
                        return kaf_start(objectToBeDrawn, i, out connType, letterName);
                    default:
                        switch (objectToBeDrawn[i + 1])
                        {
                            case Letter.space:
                            case Letter.hamza:
                            case shadda:
                                connType = Lib.RIGHT_SEQUENTIAL_LINK;
                                return "kaf_end";
                            case Letter.alef:
                            case Letter.alef_with_maddah:
                            case Letter.alef_with_hamza_up:
                            case Letter.alef_with_hamza_down:
                            case Letter.lam:
                                connType = Lib.LEFT_RIGHT_SEQUENTIAL_LINK;
                                return "kaf_middle_before_alef";
                            default:
                                connType = Lib.LEFT_RIGHT_SEQUENTIAL_LINK;
                                return "kaf_middle";
                        }
                }
            }
        {
            /*Last letter in string*/
            switch (objectToBeDrawn[i - 1])
            {
                case Letter.alef:
                case Letter.alef_with_maddah:
                case Letter.alef_with_hamza_up:
                case Letter.waw_with_hamza:
                case Letter.alef_with_hamza_down:
                case Letter.hamza:
                case Letter.dal:
                case Letter.thal:
                case Letter.raa:
                case Letter.zay:
                case Letter.waw:
                case shadda:
                case Letter.space:
                    connType = Lib.No_LINK;
                    return "kaf";
                // Example: lam, kaf. At i = 1 the previous lam joins, so kaf_end with
                // RIGHT_SEQUENTIAL_LINK.
                default:
                    connType = Lib.RIGHT_SEQUENTIAL_LINK;
                    return "kaf_end";
            }
        }
    }

    // lam start configurations to select startup letter
    private String lam_start(String objectToBeDrawn, int i, out String connType, String letterName)
    {
        // No_LINK stays for the isolated lam and for the combined lam-alef start shapes, which
        // return without changing it.
        connType = Lib.No_LINK;
        // The end of the text counts as a space, so a one-letter text gets the isolated form.
        switch ((i + 1) <= (objectToBeDrawn.Length - 1) ? objectToBeDrawn[i + 1] : Letter.space)
        {
            case Letter.hamza:
            case Letter.space:
            case shadda:
                return "lam";
            // With an alef form next, lam and alef are drawn as one combined shape; alefs returns
            // continue for that alef, so it adds no second entry.
            case Letter.alef:
                return "lam_alef";
            case Letter.alef_with_maddah:
                return "lam_alef_with_maddah";
            case Letter.alef_with_hamza_up:
                return "lam_alef_with_hamza_up";
            case Letter.alef_with_hamza_down:
                return "lam_alef_with_hamza_down";
            // Before a yaa-type letter that ends the text or is followed by a break, the
            // _start_before_haa7_meem shape is reused with a left link. Before a yaa that goes on,
            // lam_start is returned with LEFT_RIGHT_SEQUENTIAL_LINK.
            case Letter.hamza_ala_nabira:
            case Letter.alef_maqsora:
            case Letter.yaa:
                if ((i + 2) > (objectToBeDrawn.Length - 1))
                {
                    connType = Lib.LEFT_SEQUENTIAL_LINK;
                    return "lam_start_before_haa7_meem";
                }
                else
                {
                    switch (objectToBeDrawn[i + 2])
                    {
                        case Letter.hamza:
                        case Letter.space:
                        case shadda:
                            connType = Lib.LEFT_SEQUENTIAL_LINK;
                            return "lam_start_before_haa7_meem";
                        default:
                            connType = Lib.LEFT_RIGHT_SEQUENTIAL_LINK;
                            return "lam_start";
                    }
                }
            // Jeem-family letters and meem after it give the _start_before_haa7_meem shape.
            case Letter.jeem:
            case Letter.haa7:
            case Letter.khaa:
            case Letter.meem:
                connType = Lib.LEFT_SEQUENTIAL_LINK;
                return "lam_start_before_haa7_meem";
            default:
                connType = Lib.LEFT_SEQUENTIAL_LINK;
                return "lam_start";
        }
    }

    // lam configurations to select letter
    private String lam(String objectToBeDrawn, int i, out String connType, String letterName)
    {
        // Index 0 always starts a group, so lam_start picks the shape.
        if (i == 0)
        {
            return lam_start(objectToBeDrawn, 0, out connType, letterName);
        }
        else
            if ((i + 1) <= (objectToBeDrawn.Length - 1))
            {
                connType = Lib.LEFT_RIGHT_SEQUENTIAL_LINK;
                // Middle lam: after a break it restarts through lam_start, which sets its own
                // link. Otherwise the next character picks the end shape, one of the combined
                // lam-alef middle shapes, or the plain middle.
                switch (objectToBeDrawn[i - 1])
                {
                    case Letter.alef:
                    case Letter.alef_with_maddah:
                    case Letter.alef_with_hamza_up:
                    case Letter.waw_with_hamza:
                    case Letter.alef_with_hamza_down:
                    case Letter.hamza:
                    case Letter.dal:
                    case Letter.thal:
                    case Letter.raa:
                    case Letter.zay:
                    case Letter.waw:
                    case shadda:
                    case Letter.space:
                        return lam_start(objectToBeDrawn, i, out connType, letterName);
                    default:
                        // An end lam and the combined lam-alef middles are given a right-only
                        // link; a plain middle lam links on both sides.
                        connType = Lib.RIGHT_SEQUENTIAL_LINK;
                        switch (objectToBeDrawn[i + 1])
                        {
                            case Letter.space:
                            case Letter.hamza:
                            case shadda:
                                return "lam_end";
                            // Each alef form has its own combined middle shape with a right link
                            // only. The alef itself is then skipped through continue in alefs.
                            case Letter.alef_with_maddah:
                                return "lam_middle_alef_with_maddah";
                            case Letter.alef_with_hamza_up:
                                return "lam_middle_alef_with_hamza_up";
                            case Letter.alef_with_hamza_down:
                                return "lam_middle_alef_with_hamza_down";
                            case Letter.alef:
                                return "lam_middle_alef";
                            default:
                                connType = Lib.LEFT_RIGHT_SEQUENTIAL_LINK;
                                return "lam_middle";
                        }
                }
            }
        {
            /*Last Letter . */
            switch (objectToBeDrawn[i - 1])
            {
                case Letter.alef:
                case Letter.alef_with_maddah:
                case Letter.alef_with_hamza_up:
                case Letter.waw_with_hamza:
                case Letter.alef_with_hamza_down:
                case Letter.hamza:
                case Letter.dal:
                case Letter.thal:
                case Letter.raa:
                case Letter.zay:
                case Letter.waw:
                case shadda:
                case Letter.space:
                    connType = Lib.No_LINK;
                    return "lam";
                // Example: baa, lam. At i = 1 the previous baa joins, so lam_end with
                // RIGHT_SEQUENTIAL_LINK.
                default:
                    connType = Lib.RIGHT_SEQUENTIAL_LINK;
                    return "lam_end";
            }
        }
    }


    //meem haa7
    private String meem_haa7_after_lam_kaf_middle_end(String objectToBeDrawn, int i, out String connType, String letterName, String position)
    {
        // Shared by jeem, haa7, khaa and meem when the letter before is lam or kaf. position is
        // the literal middle or end and is spliced into the returned name. A middle links on both
        // sides, an end only to the right.
        if (position == "middle")
            connType = Lib.LEFT_RIGHT_SEQUENTIAL_LINK;
        else
            connType = Lib.RIGHT_SEQUENTIAL_LINK;
        // Two back shows whether the lam or kaf started the group: nothing there or a break
        // character gives the _after_lam_kaf variant, anything else the plain name. Example: lam,
        // meem, space. At i = 1, j is -1, so meem_end_after_lam_kaf.
        int j = i - 2;
        if (j >= 0)
        {
            switch (objectToBeDrawn[j])
            {
                case Letter.alef:
                case Letter.alef_with_maddah:
                case Letter.alef_with_hamza_up:
                case Letter.waw_with_hamza:
                case Letter.alef_with_hamza_down:
                case Letter.hamza:
                case Letter.dal:
                case Letter.thal:
                case Letter.raa:
                case Letter.zay:
                case Letter.waw:
                case shadda:
                case Letter.space:
                    return letterName + "_" + position + "_after_lam_kaf";
                default:
                    return letterName + "_" + position;
            }
        }
        return letterName + "_" + position + "_after_lam_kaf";
    }

    // meem configurations to select letter
    private String meem(String objectToBeDrawn, int i, out String connType, String letterName)
    {
        //start first
        if (i == 0)
        {
            // Meem at index 0 follows seen's start rules: a start form, or the isolated form when
            // it is the only character or is followed by a break.
            return seen_sheen_start(objectToBeDrawn, 0, out connType, letterName);
        }
        else
        {//middle and end letters
            // For a character with a successor; the trailing braced block handles only the last
            // index, since every path here returns.
            if (i != objectToBeDrawn.Length - 1)
            {
                switch (objectToBeDrawn[i - 1])
                {
                    case Letter.alef:
                    case Letter.alef_with_maddah:
                    case Letter.alef_with_hamza_up:
                    case Letter.waw_with_hamza:
                    case Letter.alef_with_hamza_down:
                    case Letter.hamza:
                    case Letter.dal:
                    case Letter.thal:
                    case Letter.raa:
                    case Letter.zay:
                    case Letter.waw:
                    case shadda:
                    case Letter.space:
                        {
                            // After a break meem restarts: isolated before hamza, space or shadda,
                            // otherwise _start with a left link, the same choice seen_sheen_start
                            // makes.
                            switch (objectToBeDrawn[i + 1])
                            {
                                case Letter.hamza:
                                case Letter.space:
                                case shadda:
                                    connType = Lib.No_LINK;
                                    return letterName;
                                default:
                                    connType = Lib.LEFT_SEQUENTIAL_LINK;
                                    return letterName + "_start";
                            }
                        }
                    // After kaf or lam the helper picks the _after_lam_kaf variant when that kaf
                    // or lam began the group.
                    case Letter.kaf:
                    case Letter.lam:
                        switch (objectToBeDrawn[i + 1])
                        {
                            case Letter.hamza:
                            case Letter.space:
                            case shadda:
                                return meem_haa7_after_lam_kaf_middle_end(objectToBeDrawn, i, out connType, letterName, "end");
                            default:
                                return meem_haa7_after_lam_kaf_middle_end(objectToBeDrawn, i, out connType, letterName, "middle");
                        }
                    default:
                        {
                            switch (objectToBeDrawn[i + 1])
                            {
                                case Letter.hamza:
                                case Letter.space:
                                case shadda:
                                    connType = Lib.RIGHT_SEQUENTIAL_LINK;
                                    return letterName + "_end";
                                default:
                                    connType = Lib.LEFT_RIGHT_SEQUENTIAL_LINK;
                                    return letterName + "_middle";
                            }
                        }
                }
            }
        }
        {
            /*Last letter in string*/
            switch (objectToBeDrawn[i - 1])
            {
                case Letter.alef:
                case Letter.alef_with_maddah:
                case Letter.alef_with_hamza_up:
                case Letter.waw_with_hamza:
                case Letter.alef_with_hamza_down:
                case Letter.hamza:
                case Letter.dal:
                case Letter.thal:
                case Letter.raa:
                case Letter.zay:
                case Letter.waw:
                case shadda:
                case Letter.space:
                    connType = Lib.No_LINK;
                    return letterName;
                // A final meem after kaf or lam uses the helper's end form with a right link.
                case Letter.kaf:
                case Letter.lam:
                    return meem_haa7_after_lam_kaf_middle_end(objectToBeDrawn, i, out connType, letterName, "end");
                default:
                    connType = Lib.RIGHT_SEQUENTIAL_LINK;
                    return letterName + "_end";
            }
        }
    }

    // haa configurations to select letter
    private String haa(String objectToBeDrawn, int i, out String connType, String letterName)
    {
        return baa_taa_thaa_noon_yaa_haa(objectToBeDrawn, i, out connType, letterName);
    }

    //some small number helpers
    public static int max(int x, int y)
    {
        // Returns x only when it is strictly larger; on equal inputs y is returned, which has the
        // same value.
        return (x > y ? x : y);
    }
    public static int min(int x, int y)
    {
        return (x < y ? x : y);
    }
    public static float abs(float x)
    {
        // Zero and positive values pass through and negatives are negated. A NaN input fails the
        // comparison and is negated, which leaves it NaN.
        return ((x >= 0) ? x : -x);
    }

    //Typical Program getLetter function 
    //NOTE: don't use this function for learning, just for another things like getting the folder path
    public static String getLetter(String arabicLetter)
    {
        // Only the first character is read and the rest is ignored. An empty string makes the
        // index throw IndexOutOfRangeException. Characters with no case here, such as space,
        // shadda or fathatan, give null.
        switch (arabicLetter[0])
        {
            case Letter.hamza:
                return "hamza";
            case Letter.alef_with_maddah:
                return "alef_with_maddah";
            case Letter.alef_with_hamza_up:
                return "alef_with_hamza_up";

            case Letter.waw_with_hamza:
                return "waw_with_hamza";

            case Letter.alef_with_hamza_down:
                return "alef_with_hamza_down";

            case Letter.hamza_ala_nabira:
                return "hamza_ala_nabira";
            case Letter.alef:
                return "alef";
            case Letter.baa:
                return "baa";
            case Letter.taa_marboota:
                return "taa_marboota";
            case Letter.taa:
                return "taa";
            case Letter.thaa:
                return "thaa";
            case Letter.jeem:
                return "jeem";
            case Letter.haa7:
                return "haa7";
            case Letter.khaa:
                return "khaa";
            case Letter.dal:
                return "dal";
            case Letter.thal:
                return "thal";
            case Letter.raa:
                return "raa";
            case Letter.zay:
                return "zay";
            case Letter.seen:
                return "seen";
            case Letter.sheen:
                return "sheen";
            case Letter.sad:
                return "sad";
            case Letter.dad:
                return "dad";
            case Letter.tah:
                return "tah";
            case Letter.thah:
                return "thah";
            case Letter.ain:
                return "ain";
            case Letter.ghain:
                return "ghain";
            case Letter.faa:
                return "faa";
            case Letter.qaf:
                return "qaf";
            case Letter.kaf:
                return "kaf";
            case Letter.lam:
                return "lam";
            case Letter.meem:
                return "meem";
            case Letter.noon:
                return "noon";
            case Letter.haa:
                return "haa";
            case Letter.waw:
                return "waw";
            case Letter.alef_maqsora:
                return "alef_maqsora";
            case Letter.yaa:
                return "yaa";
        }
        return null;
    }

    //getFilesNames(): builds the letter files paths and their connection types
    public static System.Collections.ArrayList getFilesNames(String objectToBeDrawn, String brushType, out System.Collections.ArrayList connTypes)
    {
        // Returns one entry per drawn character and fills connTypes in step with it, so index k of
        // both lists describes the same shape. Characters that produce nothing are left out of
        // both lists.
        String letterName = null;
        System.Collections.ArrayList Arr_Of_FinalLettersPath = new System.Collections.ArrayList();
        connTypes = new System.Collections.ArrayList();
        String connType = "";
        // The handlers are instance methods, but Lib declares no instance fields, so this one
        // instance only serves to call them.
        Lib lib = new Lib();
        for (int i = 0; i < objectToBeDrawn.Length; i++)
        {
            // Reset for each character, so a character without a case below leaves an empty name
            // and is skipped.
            letterName = "";
            switch (objectToBeDrawn[i])
            {
                // Space and hamza are handled before the letter switch. Space becomes the marker
                // Space, which is added as-is rather than as a file path; hamza always gets its
                // bare name and No_LINK.
                case Letter.space:
                    letterName = "Space";
                    connType = Lib.No_LINK;
                    break;
                case Letter.hamza:
                    connType = Lib.No_LINK;
                    letterName = "hamza";
                    break;
                default:
                    // Each letter goes to its family's handler with its base name; the handler
                    // returns the shape name and sets connType. Characters matched by no case,
                    // such as shadda and fathatan, leave letterName empty.
                    switch (objectToBeDrawn[i])
                    {

                        case Letter.alef_with_maddah:
                            letterName = lib.alefs(objectToBeDrawn, i, out connType, "alef_with_maddah");
                            break;

                        case Letter.alef_with_hamza_up:
                            letterName = lib.alefs(objectToBeDrawn, i, out connType, "alef_with_hamza_up");
                            break;

                        case Letter.waw_with_hamza:
                            // waw_with_hamza is grouped with dal rather than with the alef
                            // handler, so it never yields continue after a lam.
                            letterName = lib.dal_thal(objectToBeDrawn, i, out connType, "waw_with_hamza");
                            break;

                        case Letter.alef_with_hamza_down:
                            letterName = lib.alefs(objectToBeDrawn, i, out connType, "alef_with_hamza_down");

                            break;

                        case Letter.hamza_ala_nabira:
                            letterName = lib.baa_taa_thaa_noon_yaa_haa(objectToBeDrawn, i, out connType, "hamza_ala_nabira");
                            break;

                        case Letter.alef:
                            letterName = lib.alefs(objectToBeDrawn, i, out connType, "alef");
                            break;

                        case Letter.baa:
                            letterName = lib.baa_taa_thaa_noon_yaa_haa(objectToBeDrawn, i, out connType, "baa");
                            break;

                        case Letter.taa_marboota:
                            // taa_marboota also uses the non-linking handler, so it has only
                            // isolated and end shapes.
                            letterName = lib.dal_thal(objectToBeDrawn, i, out connType, "taa_marboota");
                            break;

                        case Letter.taa:
                            letterName = lib.baa_taa_thaa_noon_yaa_haa(objectToBeDrawn, i, out connType, "taa");
                            break;

                        case Letter.thaa:
                            letterName = lib.baa_taa_thaa_noon_yaa_haa(objectToBeDrawn, i, out connType, "thaa");
                            break;

                        case Letter.jeem:
                            letterName = lib.jeem_haa7_khaa(objectToBeDrawn, i, out connType, "jeem");
                            break;

                        case Letter.haa7:
                            letterName = lib.jeem_haa7_khaa(objectToBeDrawn, i, out connType, "haa7");
                            break;

                        case Letter.khaa:
                            letterName = lib.jeem_haa7_khaa(objectToBeDrawn, i, out connType, "khaa");
                            break;

                        case Letter.dal:
                            letterName = lib.dal_thal(objectToBeDrawn, i, out connType, "dal");
                            break;

                        case Letter.thal:
                            letterName = lib.dal_thal(objectToBeDrawn, i, out connType, "thal");
                            break;

                        case Letter.raa:
                            letterName = lib.dal_thal(objectToBeDrawn, i, out connType, "raa");
                            break;

                        case Letter.zay:
                            letterName = lib.dal_thal(objectToBeDrawn, i, out connType, "zay");
                            break;

                        case Letter.seen:
                            letterName = lib.seen_sheen(objectToBeDrawn, i, out connType, "seen");
                            break;

                        case Letter.sheen:
                            letterName = lib.seen_sheen(objectToBeDrawn, i, out connType, "sheen");
                            break;

                        case Letter.sad:
                            letterName = lib.sad_dad(objectToBeDrawn, i, out connType, "sad");
                            break;

                        case Letter.dad:
                            letterName = lib.sad_dad(objectToBeDrawn, i, out connType, "dad");
                            break;

                        case Letter.tah:
                            // Tah, thah, ain, ghain, faa and qaf all use seen_sheen directly.
                            letterName = lib.seen_sheen(objectToBeDrawn, i, out connType, "tah");
                            break;

                        case Letter.thah:
                            letterName = lib.seen_sheen(objectToBeDrawn, i, out connType, "thah");
                            break;

                        case Letter.ain:
                            letterName = lib.seen_sheen(objectToBeDrawn, i, out connType, "ain");
                            break;

                        case Letter.ghain:
                            letterName = lib.seen_sheen(objectToBeDrawn, i, out connType, "ghain");
                            break;

                        case Letter.faa:
                            letterName = lib.seen_sheen(objectToBeDrawn, i, out connType, "faa");
                            break;

                        case Letter.qaf:
                            letterName = lib.seen_sheen(objectToBeDrawn, i, out connType, "qaf");
                            break;

                        case Letter.kaf:
                            letterName = lib.kaf(objectToBeDrawn, i, out connType, "kaf");
                            break;

                        case Letter.lam:
                            letterName = lib.lam(objectToBeDrawn, i, out connType, "lam");
                            break;

                        case Letter.meem:
                            letterName = lib.meem(objectToBeDrawn, i, out connType, "meem");
                            break;

                        case Letter.noon:
                            letterName = lib.baa_taa_thaa_noon_yaa_haa(objectToBeDrawn, i, out connType, "noon");
                            break;

                        case Letter.haa:
                            letterName = lib.baa_taa_thaa_noon_yaa_haa(objectToBeDrawn, i, out connType, "haa");
                            break;

                        case Letter.waw:
                            letterName = lib.dal_thal(objectToBeDrawn, i, out connType, "waw");
                            break;

                        case Letter.alef_maqsora:
                            letterName = lib.baa_taa_thaa_noon_yaa_haa(objectToBeDrawn, i, out connType, "alef_maqsora");
                            break;

                        case Letter.yaa:
                            letterName = lib.baa_taa_thaa_noon_yaa_haa(objectToBeDrawn, i, out connType, "yaa");
                            break;

                    }
                    break;
            }
            // continue marks an alef merged into a preceding lam, and an empty name marks a
            // character without a handler. Neither adds a path or a connection type, which keeps
            // the two lists aligned.
            if ((letterName != "continue") && (letterName != ""))
            {
                // Other names become a path: FONT_FOLDER_PATH, then LETTERS_POINTS_PATH, then the
                // shape name, with brushType appended directly after it and then .txt, with no
                // separator. Example: baa_start with brushType X gives the two folder parts
                // followed by baa_startX.txt.
                if (letterName.Equals("Space"))
                {
                    Arr_Of_FinalLettersPath.Add(letterName);
                }
                else
                    Arr_Of_FinalLettersPath.Add(Draw.FONT_FOLDER_PATH + Draw.LETTERS_POINTS_PATH + letterName + brushType + ".txt");
                // connType here is the value the handler just set, or No_LINK for space and hamza.
                connTypes.Add(connType);
            }
        }
        return Arr_Of_FinalLettersPath;
    }


    //objectToBeDrawnIsValid(): checks that every character can be drawn
    public static Boolean objectToBeDrawnIsValid(string objectToBeDrawn)
    {
        // Returns false at the first character outside this list. Passing does not mean
        // getFilesNames will draw every character: shadda and fathatan are accepted here but
        // produce no entry there.
        for (int i = 0; i < objectToBeDrawn.Length; i++)
            switch (objectToBeDrawn[i])
            {
                case Letter.alef:
                case Letter.alef_with_maddah:
                case Letter.alef_with_hamza_up:
                case Letter.alef_with_hamza_down:
                case Letter.waw_with_hamza:
                case Letter.hamza:
                case Letter.hamza_ala_nabira:
                case Letter.alef_maqsora:
                case Letter.space:        //space
                case Letter.baa:
                case Letter.taa:
                case Letter.thaa:
                case Letter.thal:
                case Letter.jeem:
                case Letter.haa7:
                case Letter.khaa:
                case Letter.dal:
                case Letter.zay:
                case Letter.raa:
                case Letter.seen:
                case Letter.sheen:
                case Letter.sad:
                case Letter.dad:
                case Letter.tah:
                case Letter.thah:
                case Letter.ain:
                case Letter.ghain:
                case Letter.faa:
                case Letter.qaf:
                case Letter.kaf:
                case Letter.lam:
                case Letter.meem:
                case Letter.noon:
                case Letter.haa:
                case Letter.waw:
                case Letter.taa_marboota:
                case Letter.yaa:
                case fathatan:
                case shadda:
                    break;
                default:
                    return false;
            }
        // An empty string passes the loop without a check, so it is rejected here by its length.
        return objectToBeDrawn.Length != 0;
    }
}
