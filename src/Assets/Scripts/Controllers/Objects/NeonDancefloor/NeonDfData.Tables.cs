/*
 * Supplies the dance floor's fixed colour data: per-character glyphs, single frames, and frame
 * lists read one index at a time. Every tile is written as a literal NeonDfBox.LightEn value. Only
 * two values come from elsewhere: NeonDancefloor.Size, which sizes Clear's frame, and
 * NeonDancefloor.HardwareList, which is passed straight through. Several tables hold the same
 * tiles as separate arrays, so an edit to a shared shape must be copied by hand into each one.
 * Each animation below follows a row-and-column rule, and the comments trace that rule with
 * numbers, so a hand edit can be checked against it.
 */
using System;
using System.Collections.Generic;

namespace Assets.Scripts.Controllers.Objects.NeonDancefloor
{
    /// <summary>
    /// Tables of tile colours for the dance floor, one NeonDfBox.LightEn per tile, indexed [row,
    /// column]. The glyphs read upright when row 0 is taken as the top. There are three kinds of
    /// data: glyphs for text, each 7 rows high and 1 to 5 columns wide; single 7×7 frames; and
    /// List&lt;NeonDfBox.LightEn[,]&gt; sequences of 7×7 frames. PanoramaTest, at 7×14, is the one
    /// exception to those sizes. Every member is a public static field, none readonly. Assigning a
    /// field, adding to or removing from a list, or writing a tile changes the table for every
    /// later user. Under Unity's Mono runtime such a change lasts as long as the loaded scripting
    /// domain, across scene loads. The class has no instance members, so an instance of it carries
    /// nothing. Field initializers run once, in text order, before the first static field is read.
    /// None of them reads another field, so their order has no effect on the values.
    /// </summary>
    public partial class NeonDfData
    {
        #region Letters and Numbers

        /// <summary>
        /// Read-through to NeonDancefloor.HardwareList. The getter runs on every access and this
        /// class keeps no value of its own, so each read gives whatever that member holds at that
        /// moment. The type is System.Array, so items read through GetValue or foreach come out as
        /// object and need a cast.
        /// </summary>
        public static Array HardwareList { get { return NeonDancefloor.HardwareList; } }
        /// <summary>
        /// A frame list holding one 7×7 frame, the same type and frame size as the animation lists.
        /// The array is created with new and never filled, so every tile holds default(LightEn),
        /// the enum's zero value; nothing shown here names which member that is. It is one shared
        /// instance: a write into Clear[0] stays for every later reader of Clear.
        /// </summary>
        public static List<NeonDfBox.LightEn[,]> Clear  = new List<NeonDfBox.LightEn[,]>() { new NeonDfBox.LightEn[NeonDancefloor.Size, NeonDancefloor.Size] };
        /// <summary>
        /// A blank column, 7 rows by 1 and all None. Text built from glyphs takes each glyph's
        /// width from GetLength(1): charA, then Space, then charB is 5 + 1 + 5 = 11 columns, more
        /// than a 7-wide frame holds at once. SignSpace, by contrast, is 4 wide and lights its
        /// bottom row.
        /// Space and SignSpace are separate fields: ' ' maps to Space and '_' maps to SignSpace, so
        /// the two characters can show different patterns.
        /// </summary>
        public static NeonDfBox.LightEn[,] Space =
        {
            { NeonDfBox.LightEn.None },
            { NeonDfBox.LightEn.None },
            { NeonDfBox.LightEn.None },
            { NeonDfBox.LightEn.None },
            { NeonDfBox.LightEn.None },
            { NeonDfBox.LightEn.None },
            { NeonDfBox.LightEn.None }
        };
        /// <summary>
        /// 5 wide and symmetric left to right: [r, c] equals [r, 4 − c]. Rows 1 to 6 match charH
        /// exactly. Only row 0 differs (None, White, White, White, None here, against White, None,
        /// None, None, White in H), so the top row alone tells the two apart.
        /// Each character field is one light pattern; AllChars is the only place here that ties a
        /// field to its character.
        /// </summary>
        public static NeonDfBox.LightEn[,] charA =
        {
            { NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White}
        };
        /// <summary>
        /// 5 wide. Same as charD in every row but row 3, where B has the bar White, White, White,
        /// White, None and D has White, None, None, None, White. Column 4 is dark in rows 0, 3 and
        /// 6, which rounds both bowls on the right.
        /// </summary>
        public static NeonDfBox.LightEn[,] charB =
        {
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None}
        };
        /// <summary>
        /// 5 wide, with rows 0 and 6 both None, White, White, White, None. Differs from charG only
        /// in rows 0, 3 and 4: G also lights (0, 4), (3, 3), (3, 4) and (4, 4). The lit tiles (1,
        /// 4) and (5, 4) end the opening.
        /// </summary>
        public static NeonDfBox.LightEn[,] charC =
        {
            { NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White},
            { NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None}
        };
        /// <summary>
        /// 5 wide; rows 1 to 5 light columns 0 and 4 only. Differs from charB only in row 3, and
        /// from charO only at (0, 0) and (6, 0), which are lit here and dark in O.
        /// </summary>
        public static NeonDfBox.LightEn[,] charD =
        {
            { NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None}
        };
        /// <summary>
        /// 5 wide. Rows 0 to 5 match charF; only row 6 differs, all White here. The middle bar on
        /// row 3 stops at column 3, one short of the top and bottom bars.
        /// </summary>
        public static NeonDfBox.LightEn[,] charE =
        {
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.White}
        };
        /// <summary>
        /// 5 wide, column 0 lit in every row. Identical to charE except row 6, which here lights
        /// only column 0.
        /// </summary>
        public static NeonDfBox.LightEn[,] charF =
        {
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None}
        };
        /// <summary>
        /// 5 wide. The inner bar is (3, 3) and (3, 4); together with (0, 4) and (4, 4), these four
        /// tiles are all that set it apart from charC. num6 is 4 wide, so the two never share a
        /// width.
        /// </summary>
        public static NeonDfBox.LightEn[,] charG =
        {
            { NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White},
            { NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None}
        };
        /// <summary>
        /// 5 wide; column 0 and column 4 are lit in every row, and row 3 is fully White. Shares
        /// rows 1 to 6 with charA, and rows 0 and 3 to 6 with charK.
        /// </summary>
        public static NeonDfBox.LightEn[,] charH =
        {
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White}
        };
        /// <summary>
        /// 3 wide, not 5, so layout must take its width from GetLength(1): a run of 5-wide letters
        /// comes out 2 columns shorter for each charI in it. Rows 2 to 6 match num1 exactly; the
        /// two differ only in rows 0 and 1.
        /// </summary>
        public static NeonDfBox.LightEn[,] charI =
        {
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White},
            { NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None},
            { NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None},
            { NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None},
            { NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None},
            { NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White}
        };
        /// <summary>
        /// 5 wide, with the stem in column 3. Column 4 is lit only at (0, 4), the end of the top
        /// bar, so trimming the glyph to 4 columns would cut that tile. Rows 4 and 5 light column 0
        /// for the hook, and row 6 lights columns 1 and 2.
        /// </summary>
        public static NeonDfBox.LightEn[,] charJ =
        {
            { NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White},
            { NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None},
            { NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None},
            { NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None},
            { NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None}
        };
        /// <summary>
        /// 5 wide. Rows 0 and 3 to 6 are the same as in charH, so rows 1 and 2 alone set the two
        /// apart.
        /// </summary>
        public static NeonDfBox.LightEn[,] charK =
        {
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White}
        };
        /// <summary>
        /// 4 wide, one column narrower than most letters. Column 0 is lit in all 7 rows and row 6
        /// in all 4 columns, and (5, 3) is lit just above the right end of the base.
        /// </summary>
        public static NeonDfBox.LightEn[,] charL =
        {
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White}
        };
        /// <summary>
        /// 5 wide, column 0 lit on every row. Rows 1 to 3 are identical to one another, as are rows
        /// 4 to 6.
        /// </summary>
        public static NeonDfBox.LightEn[,] charM =
        {
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None}
        };
        /// <summary>
        /// 5 wide; columns 0 and 4 are lit on every row, with the diagonal at (1, 1), (2, 2) to (4,
        /// 2), and (5, 3). It is unchanged by a half turn: [r, c] equals [6 − r, 4 − c].
        /// </summary>
        public static NeonDfBox.LightEn[,] charN =
        {
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White}
        };
        /// <summary>
        /// 5 wide; rows 0 and 6 are None, White, White, White, None, and rows 1 to 5 light columns
        /// 0 and 4. Differs from charU only in row 0 and from charD only at (0, 0) and (6, 0). It
        /// is one column wider than num0, which also lights two tiles inside its ring.
        /// </summary>
        public static NeonDfBox.LightEn[,] charO =
        {
            { NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White},
            { NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None}
        };
        /// <summary>
        /// 5 wide. Rows 0 to 4 match charR; rows 5 and 6 light only column 0, where R adds its leg.
        /// The bowl closes on row 4, one row lower than charB's upper bowl on row 3.
        /// </summary>
        public static NeonDfBox.LightEn[,] charP =
        {
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None}
        };
        /// <summary>
        /// 5 wide, but the ring sits in columns 0 to 3. Column 4 is lit only at (5, 4), the end of
        /// the tail that starts at (4, 2), so narrowing the glyph to 4 columns would lose that
        /// tile.
        /// </summary>
        public static NeonDfBox.LightEn[,] charQ =
        {
            { NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White},
            { NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None}
        };
        /// <summary>
        /// 5 wide. Rows 0 to 4 match charP, and the leg is (5, 2), (6, 3) and (6, 4).
        /// </summary>
        public static NeonDfBox.LightEn[,] charR =
        {
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White}
        };
        /// <summary>
        /// 5 wide; the middle bar on row 3 is None, White, White, White, None, and (1, 4) and (5,
        /// 0) end the curves. It is unchanged by a half turn: [r, c] equals [6 − r, 4 − c].
        /// </summary>
        public static NeonDfBox.LightEn[,] charS =
        {
            { NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None},
            { NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None},
            { NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White},
            { NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None}
        };
        /// <summary>
        /// 5 wide; row 0 is fully White and column 2 is lit in rows 1 to 6, 5 + 6 = 11 tiles in
        /// all, symmetric left to right.
        /// </summary>
        public static NeonDfBox.LightEn[,] charT =
        {
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White},
            { NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None},
            { NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None},
            { NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None},
            { NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None},
            { NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None},
            { NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None}
        };
        /// <summary>
        /// 5 wide. Same as charO in rows 1 to 6; row 0 lights columns 0 and 4 instead of the top
        /// curve.
        /// </summary>
        public static NeonDfBox.LightEn[,] charU =
        {
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White},
            { NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None}
        };
        /// <summary>
        /// 5 wide. Rows 0 to 3 match charY, so the two differ only in rows 4 to 6. Here columns 1
        /// and 3 stay lit down to row 5 and meet at (6, 2).
        /// </summary>
        public static NeonDfBox.LightEn[,] charV =
        {
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White},
            { NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None},
            { NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None},
            { NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None},
            { NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None}
        };
        /// <summary>
        /// 5 wide and symmetric left to right. Rows 0 to 2 match charU, the middle stroke is (3, 2)
        /// and (4, 2), and rows 5 and 6 light columns 1 and 3.
        /// </summary>
        public static NeonDfBox.LightEn[,] charW =
        {
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White},
            { NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None},
            { NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None}
        };
        /// <summary>
        /// 5 wide and symmetric both left to right and top to bottom. (3, 2) is the only lit tile
        /// of row 3, and rows 0, 1, 5 and 6 all light columns 0 and 4.
        /// </summary>
        public static NeonDfBox.LightEn[,] charX =
        {
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White},
            { NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None},
            { NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None},
            { NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White}
        };
        /// <summary>
        /// 5 wide and symmetric left to right. Rows 0 to 3 match charV, and column 2 is lit in rows
        /// 4 to 6.
        /// </summary>
        public static NeonDfBox.LightEn[,] charY =
        {
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White},
            { NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None},
            { NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None},
            { NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None},
            { NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None}
        };
        /// <summary>
        /// 5 wide; rows 0 and 6 are fully White, and the diagonal runs one tile per row from (1, 4)
        /// to (5, 0). It is unchanged by a half turn: [r, c] equals [6 − r, 4 − c].
        /// </summary>
        public static NeonDfBox.LightEn[,] charZ =
        {
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White},
            { NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White},
            { NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None},
            { NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None},
            { NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White}
        };

        /// <summary>
        /// 3 wide, the only digit narrower than 4. Rows 2 to 6 equal those of charI; the lit (1, 0)
        /// and the dark (0, 0) and (0, 2) are what tell them apart.
        /// </summary>
        public static NeonDfBox.LightEn[,] num1 =
        {
            { NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None},
            { NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None},
            { NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None},
            { NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None},
            { NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White}
        };

        /// <summary>
        /// 4 wide. Rows 0 to 2 match num3, the diagonal runs (3, 2), (4, 1), (5, 0), and row 6 is
        /// fully White.
        /// </summary>
        public static NeonDfBox.LightEn[,] num2 =
        {
            { NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White},
            { NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White},
            { NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None},
            { NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White}
        };
        /// <summary>
        /// 4 wide. Rows 0 to 2 match num2. It differs from num8 only at (2, 0) and (4, 0), which
        /// are dark here and lit there.
        /// </summary>
        public static NeonDfBox.LightEn[,] num3 =
        {
            { NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White},
            { NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White},
            { NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None},
            { NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White},
            { NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None}
        };
        /// <summary>
        /// 4 wide. Column 3 is lit in all 7 rows and column 0 in rows 0 to 3, and row 4 carries the
        /// bar from (4, 1) to (4, 3).
        /// </summary>
        public static NeonDfBox.LightEn[,] num4 =
        {
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White},
            { NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White},
            { NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White},
            { NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White}
        };
        /// <summary>
        /// 4 wide. Row 0 is fully White, row 3 is White, White, White, None, column 3 is lit in
        /// rows 4 and 5, and row 6 ends dark at (6, 3).
        /// </summary>
        public static NeonDfBox.LightEn[,] num5 =
        {
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None},
            { NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White},
            { NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None}
        };
        /// <summary>
        /// 4 wide. Rows 0, 1 and 4 to 6 match num8. The two differ only at (2, 3), dark here, and
        /// (3, 0), lit here.
        /// </summary>
        public static NeonDfBox.LightEn[,] num6 =
        {
            { NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White},
            { NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None}
        };
        /// <summary>
        /// 4 wide. Row 0 is fully White with (1, 0) and (1, 3) lit below it; a diagonal (2, 3), (3,
        /// 2), (4, 1) then reaches column 0, lit in rows 5 and 6.
        /// </summary>
        public static NeonDfBox.LightEn[,] num7 =
        {
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White},
            { NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White},
            { NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None},
            { NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None}
        };
        /// <summary>
        /// 4 wide and symmetric left to right. Rows 0 to 3 match num9, and it differs from num3
        /// only at (2, 0) and (4, 0).
        /// </summary>
        public static NeonDfBox.LightEn[,] num8 =
        {
            { NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White},
            { NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White},
            { NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None}
        };
        /// <summary>
        /// 4 wide. Rows 0 to 3 are the same as num8, and the tail runs (4, 2), (5, 1), (6, 0) down
        /// to the bottom-left corner.
        /// </summary>
        public static NeonDfBox.LightEn[,] num9 =
        {
            { NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White},
            { NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None},
            { NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None},
            { NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None}
        };
        /// <summary>
        /// 4 wide, one column narrower than charO. Inside the ring, (1, 2) and (5, 1) are also lit.
        /// It is unchanged by a half turn: [r, c] equals [6 − r, 3 − c].
        /// </summary>
        public static NeonDfBox.LightEn[,] num0 =
        {
            { NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White},
            { NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None}
        };
        #endregion
        #region Signs
        /// <summary>
        /// 4 wide, with row 6 fully White and rows 0 to 5 dark, so it leaves a lit line along the
        /// bottom edge. Space, 1 wide and all None, is the glyph that leaves no tile lit.
        /// </summary>
        public static NeonDfBox.LightEn[,] SignSpace =
        {
            { NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None},
            { NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None},
            { NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None},
            { NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None},
            { NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None},
            { NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White}
        };
        /// <summary>
        /// 4 wide. The stroke climbs from (6, 0) to (0, 3). It spends one row each in columns 0 and
        /// 3, two rows in column 2 and three rows in column 1. Each tile equals SignBackSlash at
        /// the mirrored column 3 − c, so a change to one needs the matching change in the other to
        /// keep them mirror images.
        /// </summary>
        public static NeonDfBox.LightEn[,] SignSlash =
        {
            { NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White},
            { NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None},
            { NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None},
            { NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None},
            { NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None},
            { NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None}
        };
        /// <summary>
        /// 4 wide. This is the left-right mirror of SignSlash: SignBackSlash[r, c] equals
        /// SignSlash[r, 3 − c] for all 28 tiles. Worked example: (3, 2) here and (3, 1) there are
        /// both lit.
        /// </summary>
        public static NeonDfBox.LightEn[,] SignBackSlash =
        {
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None},
            { NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None},
            { NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None},
            { NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None},
            { NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None},
            { NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None},
            { NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White}
        };
        /// <summary>
        /// 4 wide. Columns 1 and 3 are lit in all 7 rows, and rows 1 and 5 are full bars, so column
        /// 0 is lit only on those two rows. That makes 14 + 4 = 18 lit tiles.
        /// </summary>
        public static NeonDfBox.LightEn[,] SignHashtag =
        {
            { NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White},
            { NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White},
            { NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White},
            { NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White},
            { NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White}
        };
        /// <summary>
        /// 4 wide, but only column 0 is lit: rows 0 to 3 and row 6, with rows 4 and 5 dark as the
        /// gap above the dot. Columns 1 to 3 are all None, so the glyph takes 4 columns of width
        /// while drawing in one.
        /// </summary>
        public static NeonDfBox.LightEn[,] SignExclamation =
        {
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None},
            { NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None},
            { NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None},
            { NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None}
        };
        #endregion
        #region Alphas
        /// <summary>
        /// Six 7×7 frames in which all 49 tiles share one colour, stepping Pink25, Pink50, Pink75,
        /// Pink, Pink50, Pink25. The rise takes three frames to reach plain Pink and the fall takes
        /// two, because Pink75 appears only on the way up. The last frame is Pink25, not an unlit
        /// frame, and the first is also Pink25, so the two ends of the list match.
        /// </summary>
        public static List<NeonDfBox.LightEn[,]> Alpha1   = new List<NeonDfBox.LightEn[,]>()
        {
            new NeonDfBox.LightEn[,]
            {
                { NeonDfBox.LightEn.Pink25, NeonDfBox.LightEn.Pink25, NeonDfBox.LightEn.Pink25, NeonDfBox.LightEn.Pink25, NeonDfBox.LightEn.Pink25, NeonDfBox.LightEn.Pink25, NeonDfBox.LightEn.Pink25 },
                { NeonDfBox.LightEn.Pink25, NeonDfBox.LightEn.Pink25, NeonDfBox.LightEn.Pink25, NeonDfBox.LightEn.Pink25, NeonDfBox.LightEn.Pink25, NeonDfBox.LightEn.Pink25, NeonDfBox.LightEn.Pink25 },
                { NeonDfBox.LightEn.Pink25, NeonDfBox.LightEn.Pink25, NeonDfBox.LightEn.Pink25, NeonDfBox.LightEn.Pink25, NeonDfBox.LightEn.Pink25, NeonDfBox.LightEn.Pink25, NeonDfBox.LightEn.Pink25 },
                { NeonDfBox.LightEn.Pink25, NeonDfBox.LightEn.Pink25, NeonDfBox.LightEn.Pink25, NeonDfBox.LightEn.Pink25, NeonDfBox.LightEn.Pink25, NeonDfBox.LightEn.Pink25, NeonDfBox.LightEn.Pink25 },
                { NeonDfBox.LightEn.Pink25, NeonDfBox.LightEn.Pink25, NeonDfBox.LightEn.Pink25, NeonDfBox.LightEn.Pink25, NeonDfBox.LightEn.Pink25, NeonDfBox.LightEn.Pink25, NeonDfBox.LightEn.Pink25 },
                { NeonDfBox.LightEn.Pink25, NeonDfBox.LightEn.Pink25, NeonDfBox.LightEn.Pink25, NeonDfBox.LightEn.Pink25, NeonDfBox.LightEn.Pink25, NeonDfBox.LightEn.Pink25, NeonDfBox.LightEn.Pink25 },
                { NeonDfBox.LightEn.Pink25, NeonDfBox.LightEn.Pink25, NeonDfBox.LightEn.Pink25, NeonDfBox.LightEn.Pink25, NeonDfBox.LightEn.Pink25, NeonDfBox.LightEn.Pink25, NeonDfBox.LightEn.Pink25 }
            },
            new NeonDfBox.LightEn[,]
            {
                { NeonDfBox.LightEn.Pink50, NeonDfBox.LightEn.Pink50, NeonDfBox.LightEn.Pink50, NeonDfBox.LightEn.Pink50, NeonDfBox.LightEn.Pink50, NeonDfBox.LightEn.Pink50, NeonDfBox.LightEn.Pink50 },
                { NeonDfBox.LightEn.Pink50, NeonDfBox.LightEn.Pink50, NeonDfBox.LightEn.Pink50, NeonDfBox.LightEn.Pink50, NeonDfBox.LightEn.Pink50, NeonDfBox.LightEn.Pink50, NeonDfBox.LightEn.Pink50 },
                { NeonDfBox.LightEn.Pink50, NeonDfBox.LightEn.Pink50, NeonDfBox.LightEn.Pink50, NeonDfBox.LightEn.Pink50, NeonDfBox.LightEn.Pink50, NeonDfBox.LightEn.Pink50, NeonDfBox.LightEn.Pink50 },
                { NeonDfBox.LightEn.Pink50, NeonDfBox.LightEn.Pink50, NeonDfBox.LightEn.Pink50, NeonDfBox.LightEn.Pink50, NeonDfBox.LightEn.Pink50, NeonDfBox.LightEn.Pink50, NeonDfBox.LightEn.Pink50 },
                { NeonDfBox.LightEn.Pink50, NeonDfBox.LightEn.Pink50, NeonDfBox.LightEn.Pink50, NeonDfBox.LightEn.Pink50, NeonDfBox.LightEn.Pink50, NeonDfBox.LightEn.Pink50, NeonDfBox.LightEn.Pink50 },
                { NeonDfBox.LightEn.Pink50, NeonDfBox.LightEn.Pink50, NeonDfBox.LightEn.Pink50, NeonDfBox.LightEn.Pink50, NeonDfBox.LightEn.Pink50, NeonDfBox.LightEn.Pink50, NeonDfBox.LightEn.Pink50 },
                { NeonDfBox.LightEn.Pink50, NeonDfBox.LightEn.Pink50, NeonDfBox.LightEn.Pink50, NeonDfBox.LightEn.Pink50, NeonDfBox.LightEn.Pink50, NeonDfBox.LightEn.Pink50, NeonDfBox.LightEn.Pink50 }
            },
            new NeonDfBox.LightEn[,]
            {
                { NeonDfBox.LightEn.Pink75, NeonDfBox.LightEn.Pink75, NeonDfBox.LightEn.Pink75, NeonDfBox.LightEn.Pink75, NeonDfBox.LightEn.Pink75, NeonDfBox.LightEn.Pink75, NeonDfBox.LightEn.Pink75 },
                { NeonDfBox.LightEn.Pink75, NeonDfBox.LightEn.Pink75, NeonDfBox.LightEn.Pink75, NeonDfBox.LightEn.Pink75, NeonDfBox.LightEn.Pink75, NeonDfBox.LightEn.Pink75, NeonDfBox.LightEn.Pink75 },
                { NeonDfBox.LightEn.Pink75, NeonDfBox.LightEn.Pink75, NeonDfBox.LightEn.Pink75, NeonDfBox.LightEn.Pink75, NeonDfBox.LightEn.Pink75, NeonDfBox.LightEn.Pink75, NeonDfBox.LightEn.Pink75 },
                { NeonDfBox.LightEn.Pink75, NeonDfBox.LightEn.Pink75, NeonDfBox.LightEn.Pink75, NeonDfBox.LightEn.Pink75, NeonDfBox.LightEn.Pink75, NeonDfBox.LightEn.Pink75, NeonDfBox.LightEn.Pink75 },
                { NeonDfBox.LightEn.Pink75, NeonDfBox.LightEn.Pink75, NeonDfBox.LightEn.Pink75, NeonDfBox.LightEn.Pink75, NeonDfBox.LightEn.Pink75, NeonDfBox.LightEn.Pink75, NeonDfBox.LightEn.Pink75 },
                { NeonDfBox.LightEn.Pink75, NeonDfBox.LightEn.Pink75, NeonDfBox.LightEn.Pink75, NeonDfBox.LightEn.Pink75, NeonDfBox.LightEn.Pink75, NeonDfBox.LightEn.Pink75, NeonDfBox.LightEn.Pink75 },
                { NeonDfBox.LightEn.Pink75, NeonDfBox.LightEn.Pink75, NeonDfBox.LightEn.Pink75, NeonDfBox.LightEn.Pink75, NeonDfBox.LightEn.Pink75, NeonDfBox.LightEn.Pink75, NeonDfBox.LightEn.Pink75 }
            },
            new NeonDfBox.LightEn[,]
            {
                { NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.Pink },
                { NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.Pink },
                { NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.Pink },
                { NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.Pink },
                { NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.Pink },
                { NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.Pink },
                { NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.Pink }
            },
            new NeonDfBox.LightEn[,]
            {
                { NeonDfBox.LightEn.Pink50, NeonDfBox.LightEn.Pink50, NeonDfBox.LightEn.Pink50, NeonDfBox.LightEn.Pink50, NeonDfBox.LightEn.Pink50, NeonDfBox.LightEn.Pink50, NeonDfBox.LightEn.Pink50 },
                { NeonDfBox.LightEn.Pink50, NeonDfBox.LightEn.Pink50, NeonDfBox.LightEn.Pink50, NeonDfBox.LightEn.Pink50, NeonDfBox.LightEn.Pink50, NeonDfBox.LightEn.Pink50, NeonDfBox.LightEn.Pink50 },
                { NeonDfBox.LightEn.Pink50, NeonDfBox.LightEn.Pink50, NeonDfBox.LightEn.Pink50, NeonDfBox.LightEn.Pink50, NeonDfBox.LightEn.Pink50, NeonDfBox.LightEn.Pink50, NeonDfBox.LightEn.Pink50 },
                { NeonDfBox.LightEn.Pink50, NeonDfBox.LightEn.Pink50, NeonDfBox.LightEn.Pink50, NeonDfBox.LightEn.Pink50, NeonDfBox.LightEn.Pink50, NeonDfBox.LightEn.Pink50, NeonDfBox.LightEn.Pink50 },
                { NeonDfBox.LightEn.Pink50, NeonDfBox.LightEn.Pink50, NeonDfBox.LightEn.Pink50, NeonDfBox.LightEn.Pink50, NeonDfBox.LightEn.Pink50, NeonDfBox.LightEn.Pink50, NeonDfBox.LightEn.Pink50 },
                { NeonDfBox.LightEn.Pink50, NeonDfBox.LightEn.Pink50, NeonDfBox.LightEn.Pink50, NeonDfBox.LightEn.Pink50, NeonDfBox.LightEn.Pink50, NeonDfBox.LightEn.Pink50, NeonDfBox.LightEn.Pink50 },
                { NeonDfBox.LightEn.Pink50, NeonDfBox.LightEn.Pink50, NeonDfBox.LightEn.Pink50, NeonDfBox.LightEn.Pink50, NeonDfBox.LightEn.Pink50, NeonDfBox.LightEn.Pink50, NeonDfBox.LightEn.Pink50 }
            },
            new NeonDfBox.LightEn[,]
            {
                { NeonDfBox.LightEn.Pink25, NeonDfBox.LightEn.Pink25, NeonDfBox.LightEn.Pink25, NeonDfBox.LightEn.Pink25, NeonDfBox.LightEn.Pink25, NeonDfBox.LightEn.Pink25, NeonDfBox.LightEn.Pink25 },
                { NeonDfBox.LightEn.Pink25, NeonDfBox.LightEn.Pink25, NeonDfBox.LightEn.Pink25, NeonDfBox.LightEn.Pink25, NeonDfBox.LightEn.Pink25, NeonDfBox.LightEn.Pink25, NeonDfBox.LightEn.Pink25 },
                { NeonDfBox.LightEn.Pink25, NeonDfBox.LightEn.Pink25, NeonDfBox.LightEn.Pink25, NeonDfBox.LightEn.Pink25, NeonDfBox.LightEn.Pink25, NeonDfBox.LightEn.Pink25, NeonDfBox.LightEn.Pink25 },
                { NeonDfBox.LightEn.Pink25, NeonDfBox.LightEn.Pink25, NeonDfBox.LightEn.Pink25, NeonDfBox.LightEn.Pink25, NeonDfBox.LightEn.Pink25, NeonDfBox.LightEn.Pink25, NeonDfBox.LightEn.Pink25 },
                { NeonDfBox.LightEn.Pink25, NeonDfBox.LightEn.Pink25, NeonDfBox.LightEn.Pink25, NeonDfBox.LightEn.Pink25, NeonDfBox.LightEn.Pink25, NeonDfBox.LightEn.Pink25, NeonDfBox.LightEn.Pink25 },
                { NeonDfBox.LightEn.Pink25, NeonDfBox.LightEn.Pink25, NeonDfBox.LightEn.Pink25, NeonDfBox.LightEn.Pink25, NeonDfBox.LightEn.Pink25, NeonDfBox.LightEn.Pink25, NeonDfBox.LightEn.Pink25 },
                { NeonDfBox.LightEn.Pink25, NeonDfBox.LightEn.Pink25, NeonDfBox.LightEn.Pink25, NeonDfBox.LightEn.Pink25, NeonDfBox.LightEn.Pink25, NeonDfBox.LightEn.Pink25, NeonDfBox.LightEn.Pink25 }
            }
        };
        /// <summary>
        /// Thirteen 7×7 frames of a Green chevron, with its point on row 3, moving one column left
        /// per frame and leaving a fading trail. In frame k the point is at column 6 − k, and each
        /// tile's step behind the front is s = c − (6 − k) − |r − 3|. An s of 0 gives Green, 1
        /// gives Green75, 2 gives Green50, 3 gives Green25, and any other value gives None. Worked
        /// example: in frame 3, tile (1, 6) gives 6 − 3 − 2 = 1, so Green75. Frame 0 lights only
        /// (3, 6), and frame 12 keeps only Green25 at (0, 0) and (6, 0).
        /// </summary>
        public static List<NeonDfBox.LightEn[,]> Alpha2   = new List<NeonDfBox.LightEn[,]>()
        {
            new NeonDfBox.LightEn[,]
            {
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.Green },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None }
            },
            new NeonDfBox.LightEn[,]
            {
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.Green },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Green75 },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.Green },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None }
            },
            new NeonDfBox.LightEn[,]
            {
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.Green },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.Green,NeonDfBox.LightEn.Green75 },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None , NeonDfBox.LightEn.None, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Green75,NeonDfBox.LightEn.Green50 },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Green75 },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.Green },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None }
            },
            new NeonDfBox.LightEn[,]
            {
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.Green },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Green75 },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Green75, NeonDfBox.LightEn.Green50 },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Green75, NeonDfBox.LightEn.Green50, NeonDfBox.LightEn.Green25 },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Green75, NeonDfBox.LightEn.Green50 },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Green75 },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.Green }
            },
            new NeonDfBox.LightEn[,]
            {
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Green75 },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Green75, NeonDfBox.LightEn.Green50 },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Green75, NeonDfBox.LightEn.Green50, NeonDfBox.LightEn.Green25 },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Green75, NeonDfBox.LightEn.Green50, NeonDfBox.LightEn.Green25, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Green75, NeonDfBox.LightEn.Green50, NeonDfBox.LightEn.Green25 },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Green75, NeonDfBox.LightEn.Green50 },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Green75 }
            },
            new NeonDfBox.LightEn[,]
            {
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Green75, NeonDfBox.LightEn.Green50 },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Green75, NeonDfBox.LightEn.Green50, NeonDfBox.LightEn.Green25 },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Green75, NeonDfBox.LightEn.Green50, NeonDfBox.LightEn.Green25, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Green75, NeonDfBox.LightEn.Green50, NeonDfBox.LightEn.Green25, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Green75, NeonDfBox.LightEn.Green50, NeonDfBox.LightEn.Green25, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Green75, NeonDfBox.LightEn.Green50, NeonDfBox.LightEn.Green25 },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Green75, NeonDfBox.LightEn.Green50 }
            },
            new NeonDfBox.LightEn[,]
            {
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Green75, NeonDfBox.LightEn.Green50, NeonDfBox.LightEn.Green25 },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Green75, NeonDfBox.LightEn.Green50, NeonDfBox.LightEn.Green25, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Green75, NeonDfBox.LightEn.Green50, NeonDfBox.LightEn.Green25, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Green75, NeonDfBox.LightEn.Green50, NeonDfBox.LightEn.Green25, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Green75, NeonDfBox.LightEn.Green50, NeonDfBox.LightEn.Green25, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Green75, NeonDfBox.LightEn.Green50, NeonDfBox.LightEn.Green25, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Green75, NeonDfBox.LightEn.Green50, NeonDfBox.LightEn.Green25 }
            },
            new NeonDfBox.LightEn[,]
            {
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Green75, NeonDfBox.LightEn.Green50, NeonDfBox.LightEn.Green25, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Green75, NeonDfBox.LightEn.Green50, NeonDfBox.LightEn.Green25, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Green75, NeonDfBox.LightEn.Green50, NeonDfBox.LightEn.Green25, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.Green75, NeonDfBox.LightEn.Green50, NeonDfBox.LightEn.Green25, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Green75, NeonDfBox.LightEn.Green50, NeonDfBox.LightEn.Green25, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Green75, NeonDfBox.LightEn.Green50, NeonDfBox.LightEn.Green25, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Green75, NeonDfBox.LightEn.Green50, NeonDfBox.LightEn.Green25, NeonDfBox.LightEn.None },                
            },
            new NeonDfBox.LightEn[,]
            {
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Green75, NeonDfBox.LightEn.Green50, NeonDfBox.LightEn.Green25, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Green75, NeonDfBox.LightEn.Green50, NeonDfBox.LightEn.Green25, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.Green75, NeonDfBox.LightEn.Green50, NeonDfBox.LightEn.Green25, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.Green50, NeonDfBox.LightEn.Green25, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.Green75, NeonDfBox.LightEn.Green50, NeonDfBox.LightEn.Green25, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Green75, NeonDfBox.LightEn.Green50, NeonDfBox.LightEn.Green25, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Green75, NeonDfBox.LightEn.Green50, NeonDfBox.LightEn.Green25, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
            },
            new NeonDfBox.LightEn[,]
            {
                { NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Green75, NeonDfBox.LightEn.Green50, NeonDfBox.LightEn.Green25, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.Green75, NeonDfBox.LightEn.Green50, NeonDfBox.LightEn.Green25, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.Green50, NeonDfBox.LightEn.Green25, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.Green25, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.Green50, NeonDfBox.LightEn.Green25, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.Green75, NeonDfBox.LightEn.Green50, NeonDfBox.LightEn.Green25, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Green75, NeonDfBox.LightEn.Green50, NeonDfBox.LightEn.Green25, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
            },
            new NeonDfBox.LightEn[,]
            {
                { NeonDfBox.LightEn.Green75, NeonDfBox.LightEn.Green50, NeonDfBox.LightEn.Green25, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.Green50, NeonDfBox.LightEn.Green25, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.Green25, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.Green25, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.Green50, NeonDfBox.LightEn.Green25, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.Green75, NeonDfBox.LightEn.Green50, NeonDfBox.LightEn.Green25, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None }
            },
            new NeonDfBox.LightEn[,]
            {
                { NeonDfBox.LightEn.Green50, NeonDfBox.LightEn.Green25, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.Green25, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.Green25, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.Green50, NeonDfBox.LightEn.Green25, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None }
            },
            new NeonDfBox.LightEn[,]
            {
                { NeonDfBox.LightEn.Green25, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.Green25, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None }
            }
        };
        /// <summary>
        /// Holds the same 49 values as frame 6 of Alpha2, the only frame of that sweep in which the
        /// whole chevron is on the floor, with its point at (3, 0). It is a separate array. Writing
        /// a tile here does not change Alpha2[6] or Panorama, and ReferenceEquals with either is
        /// false, so a test for sameness has to compare tiles. Worked example: row 0 is None, None,
        /// None, Green, Green75, Green50, Green25, with the arm's bright tile 3 columns right of
        /// the point.
        /// Alpha2P is a single frame, passed to the same constructor as whole frame lists, while
        /// Alpha2 is a list that AllAnims never uses.
        /// </summary>
        public static NeonDfBox.LightEn[,] Alpha2P =
        {
            { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Green75, NeonDfBox.LightEn.Green50, NeonDfBox.LightEn.Green25 },
            { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Green75, NeonDfBox.LightEn.Green50, NeonDfBox.LightEn.Green25, NeonDfBox.LightEn.None },
            { NeonDfBox.LightEn.None, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Green75, NeonDfBox.LightEn.Green50, NeonDfBox.LightEn.Green25, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
            { NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Green75, NeonDfBox.LightEn.Green50, NeonDfBox.LightEn.Green25, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
            { NeonDfBox.LightEn.None, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Green75, NeonDfBox.LightEn.Green50, NeonDfBox.LightEn.Green25, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
            { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Green75, NeonDfBox.LightEn.Green50, NeonDfBox.LightEn.Green25, NeonDfBox.LightEn.None },
            { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Green75, NeonDfBox.LightEn.Green50, NeonDfBox.LightEn.Green25 }
        };
        /// <summary>
        /// Same tile values as Alpha2P and as frame 6 of Alpha2, written out a third time as an
        /// array of its own. None of the three shares storage with another, so an edit to one has
        /// to be repeated in the others if they are to stay alike. It is 7×7, unlike PanoramaTest.
        /// </summary>
        public static NeonDfBox.LightEn[,] Panorama =
        {
            { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Green75, NeonDfBox.LightEn.Green50, NeonDfBox.LightEn.Green25 },
            { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Green75, NeonDfBox.LightEn.Green50, NeonDfBox.LightEn.Green25, NeonDfBox.LightEn.None },
            { NeonDfBox.LightEn.None, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Green75, NeonDfBox.LightEn.Green50, NeonDfBox.LightEn.Green25, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
            { NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Green75, NeonDfBox.LightEn.Green50, NeonDfBox.LightEn.Green25, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
            { NeonDfBox.LightEn.None, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Green75, NeonDfBox.LightEn.Green50, NeonDfBox.LightEn.Green25, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
            { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Green75, NeonDfBox.LightEn.Green50, NeonDfBox.LightEn.Green25, NeonDfBox.LightEn.None },
            { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Green75, NeonDfBox.LightEn.Green50, NeonDfBox.LightEn.Green25 }
        };
        /// <summary>
        /// The one pattern here that is 7 rows by 14 columns: GetLength(1) is 14, not 7. Code that
        /// fills a 7×7 floor from it has to take a 7-column window, and there are 14 − 7 + 1 = 8
        /// such windows, starting at columns 0 to 7. Each row r has eight White tiles in columns r
        /// to r + 7, so the band moves one column right per row. Above and to the right of the
        /// band, after three dark tiles, rows 0 to 2 carry 3 − r Green tiles ending at column 13.
        /// Below and to the left, rows 4 to 6 carry r − 3 Pink tiles starting at column 0, again
        /// three dark tiles from the band. Worked example: row 5 is Pink, Pink, three None, White
        /// in columns 5 to 12, then None at column 13. Every row must keep 14 entries, because C#
        /// rejects a rectangular initializer whose rows differ in length.
        /// </summary>
        public static NeonDfBox.LightEn[,] PanoramaTest =
        {
            { NeonDfBox.LightEn.White, NeonDfBox.LightEn.White, NeonDfBox.LightEn.White, NeonDfBox.LightEn.White, NeonDfBox.LightEn.White, NeonDfBox.LightEn.White, NeonDfBox.LightEn.White, NeonDfBox.LightEn.White, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Green },
            { NeonDfBox.LightEn.None, NeonDfBox.LightEn.White, NeonDfBox.LightEn.White, NeonDfBox.LightEn.White, NeonDfBox.LightEn.White, NeonDfBox.LightEn.White, NeonDfBox.LightEn.White, NeonDfBox.LightEn.White, NeonDfBox.LightEn.White, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Green },
            { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.White, NeonDfBox.LightEn.White, NeonDfBox.LightEn.White, NeonDfBox.LightEn.White, NeonDfBox.LightEn.White, NeonDfBox.LightEn.White, NeonDfBox.LightEn.White, NeonDfBox.LightEn.White, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.Green },
            { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.White, NeonDfBox.LightEn.White, NeonDfBox.LightEn.White, NeonDfBox.LightEn.White, NeonDfBox.LightEn.White, NeonDfBox.LightEn.White, NeonDfBox.LightEn.White, NeonDfBox.LightEn.White, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
            { NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.White, NeonDfBox.LightEn.White, NeonDfBox.LightEn.White, NeonDfBox.LightEn.White, NeonDfBox.LightEn.White, NeonDfBox.LightEn.White, NeonDfBox.LightEn.White, NeonDfBox.LightEn.White, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None},
            { NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.White, NeonDfBox.LightEn.White, NeonDfBox.LightEn.White, NeonDfBox.LightEn.White, NeonDfBox.LightEn.White, NeonDfBox.LightEn.White, NeonDfBox.LightEn.White, NeonDfBox.LightEn.White, NeonDfBox.LightEn.None},
            { NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.White, NeonDfBox.LightEn.White, NeonDfBox.LightEn.White, NeonDfBox.LightEn.White, NeonDfBox.LightEn.White, NeonDfBox.LightEn.White, NeonDfBox.LightEn.White, NeonDfBox.LightEn.White}
        };
        #endregion
        /// <summary>
        /// Six 7×7 frames of a pink shape closing in on the centre of a blue floor. Frame 0 is all
        /// Blue. Frame 1 adds Pink on the four corners. Frame 2 is a Pink border with its four
        /// corners dark, with Pink also at (1, 1), (1, 5), (5, 1) and (5, 5) around a Blue middle.
        /// Frame 3 is a smaller Pink ring within rows and columns 1 to 5 around a Blue plus. Frame
        /// 4 is a Pink plus of five tiles centred on (3, 3), and frame 5 is the single Pink tile
        /// (3, 3). From frame 2 on, tiles outside the shape are None rather than Blue, so the blue
        /// ground goes dark as the shape shrinks. The last frame still has one lit tile.
        /// </summary>
        public static List<NeonDfBox.LightEn[,]> Anim5   = new List<NeonDfBox.LightEn[,]>()
        {
            new NeonDfBox.LightEn[,]
            {
                { NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue },
                { NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue },
                { NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue },
                { NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue },
                { NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue },
                { NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue },
                { NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue }
            },
            new NeonDfBox.LightEn[,]
            {
                { NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Pink },
                { NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue },
                { NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue },
                { NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue },
                { NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue },
                { NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue },
                { NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Pink }
            },
            new NeonDfBox.LightEn[,]
            {
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.Pink },
                { NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Pink },
                { NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Pink },
                { NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Pink },
                { NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.Pink },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.None }
            },
            new NeonDfBox.LightEn[,]
            {
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None }
            },
            new NeonDfBox.LightEn[,]
            {
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None }
            },
            new NeonDfBox.LightEn[,]
            {
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None }
            }
        };
        /// <summary>
        /// Five 7×7 checkerboard frames. Each tile's colour depends on whether row + column is even
        /// or odd. The even tiles include all four corners and number 25; the odd tiles number 24.
        /// Frame by frame, as (even, odd): (White, None), (Pink, White), (Pink, Green), (Blue,
        /// Green), (Blue, None). From frame 1 on, each step changes only one of the two sets, so
        /// half the floor keeps its colour while the other half switches. From frame 0 to frame 1
        /// both sets change, with White moving from the even tiles to the odd ones. Worked example:
        /// tile (2, 5) has 2 + 5 = 7, odd, so across the five frames it reads None, White, Green,
        /// Green, None. A one-tile shift of any frame would swap the two sets, so a hand edit must
        /// keep the parity of every row.
        /// </summary>
        public static List<NeonDfBox.LightEn[,]> Anim4   = new List<NeonDfBox.LightEn[,]>()
        {
            new NeonDfBox.LightEn[,]
            {
                { NeonDfBox.LightEn.White, NeonDfBox.LightEn.None, NeonDfBox.LightEn.White, NeonDfBox.LightEn.None, NeonDfBox.LightEn.White, NeonDfBox.LightEn.None, NeonDfBox.LightEn.White },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.White, NeonDfBox.LightEn.None, NeonDfBox.LightEn.White, NeonDfBox.LightEn.None, NeonDfBox.LightEn.White, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.White, NeonDfBox.LightEn.None, NeonDfBox.LightEn.White, NeonDfBox.LightEn.None, NeonDfBox.LightEn.White, NeonDfBox.LightEn.None, NeonDfBox.LightEn.White },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.White, NeonDfBox.LightEn.None, NeonDfBox.LightEn.White, NeonDfBox.LightEn.None, NeonDfBox.LightEn.White, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.White, NeonDfBox.LightEn.None, NeonDfBox.LightEn.White, NeonDfBox.LightEn.None, NeonDfBox.LightEn.White, NeonDfBox.LightEn.None, NeonDfBox.LightEn.White },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.White, NeonDfBox.LightEn.None, NeonDfBox.LightEn.White, NeonDfBox.LightEn.None, NeonDfBox.LightEn.White, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.White, NeonDfBox.LightEn.None, NeonDfBox.LightEn.White, NeonDfBox.LightEn.None, NeonDfBox.LightEn.White, NeonDfBox.LightEn.None, NeonDfBox.LightEn.White }
            },
            new NeonDfBox.LightEn[,]
            {
                { NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.White, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.White, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.White, NeonDfBox.LightEn.Pink },
                { NeonDfBox.LightEn.White, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.White, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.White, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.White },
                { NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.White, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.White, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.White, NeonDfBox.LightEn.Pink },
                { NeonDfBox.LightEn.White, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.White, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.White, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.White },
                { NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.White, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.White, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.White, NeonDfBox.LightEn.Pink },
                { NeonDfBox.LightEn.White, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.White, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.White, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.White },
                { NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.White, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.White, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.White, NeonDfBox.LightEn.Pink }
            },
            new NeonDfBox.LightEn[,]
            {
                { NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Pink },
                { NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.Green },
                { NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Pink },
                { NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.Green },
                { NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Pink },
                { NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.Green },
                { NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Pink }
            },
            new NeonDfBox.LightEn[,]
            {
                { NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Blue },
                { NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Green },
                { NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Blue },
                { NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Green },
                { NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Blue },
                { NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Green },
                { NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Blue }
            },
            new NeonDfBox.LightEn[,]
            {
                { NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.None, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.None, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.None, NeonDfBox.LightEn.Blue },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.None, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.None, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.None, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.None, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.None, NeonDfBox.LightEn.Blue },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.None, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.None, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.None, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.None, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.None, NeonDfBox.LightEn.Blue },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.None, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.None, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.None, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.None, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.None, NeonDfBox.LightEn.Blue }
            }
        };
        /// <summary>
        /// Seven 7×7 frames of a square outline that closes to the centre in White and opens back
        /// out in Green. With ring number d = max(|row − 3|, |column − 3|), frames 0, 1 and 2 light
        /// a White ring at d = 3, 2 and 1. Frame 3 lights only the centre tile (3, 3), in Green,
        /// and frames 4, 5 and 6 light Green rings at d = 1, 2 and 3. Each frame lights one ring
        /// and nothing else, of 8·d tiles: 24, 16, 8, then 1, 8, 16, 24. Frame k and frame 6 − k
        /// have the same shape and differ only in colour, so keeping that mirror means a shape
        /// change to one needs the same change to the other.
        /// </summary>
        public static List<NeonDfBox.LightEn[,]> Anim3   = new List<NeonDfBox.LightEn[,]>()
        {
            new NeonDfBox.LightEn[,]
            {
                { NeonDfBox.LightEn.White, NeonDfBox.LightEn.White, NeonDfBox.LightEn.White, NeonDfBox.LightEn.White, NeonDfBox.LightEn.White, NeonDfBox.LightEn.White, NeonDfBox.LightEn.White },
                { NeonDfBox.LightEn.White, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.White },
                { NeonDfBox.LightEn.White, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.White },
                { NeonDfBox.LightEn.White, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.White },
                { NeonDfBox.LightEn.White, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.White },
                { NeonDfBox.LightEn.White, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.White },
                { NeonDfBox.LightEn.White, NeonDfBox.LightEn.White, NeonDfBox.LightEn.White, NeonDfBox.LightEn.White, NeonDfBox.LightEn.White, NeonDfBox.LightEn.White, NeonDfBox.LightEn.White }
            },
            new NeonDfBox.LightEn[,]
            {
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.White, NeonDfBox.LightEn.White, NeonDfBox.LightEn.White, NeonDfBox.LightEn.White, NeonDfBox.LightEn.White, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.White, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.White, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.White, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.White, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.White, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.White, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.White, NeonDfBox.LightEn.White, NeonDfBox.LightEn.White, NeonDfBox.LightEn.White, NeonDfBox.LightEn.White, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None }
            },
            new NeonDfBox.LightEn[,]
            {
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.White, NeonDfBox.LightEn.White, NeonDfBox.LightEn.White, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.White, NeonDfBox.LightEn.None, NeonDfBox.LightEn.White, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.White, NeonDfBox.LightEn.White, NeonDfBox.LightEn.White, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None }
            },
            new NeonDfBox.LightEn[,]
            {
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None }
            },
            new NeonDfBox.LightEn[,]
            {
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.None, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None }
            },
            new NeonDfBox.LightEn[,]
            {
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None }
            },
            new NeonDfBox.LightEn[,]
            {
                { NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Green },
                { NeonDfBox.LightEn.Green, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.Green },
                { NeonDfBox.LightEn.Green, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.Green },
                { NeonDfBox.LightEn.Green, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.Green },
                { NeonDfBox.LightEn.Green, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.Green },
                { NeonDfBox.LightEn.Green, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.Green },
                { NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Green }
            }
        };
        /// <summary>
        /// Sixteen 7×7 frames of two Pink diagonals sweeping from the top-left corner to the
        /// bottom-right, with one White diagonal trailing them. With s = row + column, frame k
        /// lights Pink where s is k − 1 or k, White where s is k − 3, and None elsewhere, so one
        /// dark diagonal always sits between the colours. Since s runs from 0 to 12, Pink last
        /// appears in frame 13 and White in frame 15, at the single tile (6, 6). Worked example:
        /// tile (2, 3) has s = 5, so it is Pink in frames 5 and 6, None in 7 and White in 8.
        /// </summary>
        public static List<NeonDfBox.LightEn[,]> Anim2   = new List<NeonDfBox.LightEn[,]>()
        {
            new NeonDfBox.LightEn[,]
            {
                { NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None }
            },
            new NeonDfBox.LightEn[,]
            {
                {   NeonDfBox.LightEn.Pink      ,NeonDfBox.LightEn.Pink      ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      },
                {    NeonDfBox.LightEn.Pink      ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      },
                {   NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      },
                {   NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      },
                {   NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      },
                {   NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      },
                {   NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      }
            },
            new NeonDfBox.LightEn[,]
            {
                {   NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.Pink      ,NeonDfBox.LightEn.Pink     ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      },
                {    NeonDfBox.LightEn.Pink      ,NeonDfBox.LightEn.Pink     ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      },
                {   NeonDfBox.LightEn.Pink      ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      },
                {   NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      },
                {   NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      },
                {   NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      },
                {   NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      }
            },
            new NeonDfBox.LightEn[,]
            {
                {   NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.Pink      ,NeonDfBox.LightEn.Pink     ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      },
                {    NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.Pink     ,NeonDfBox.LightEn.Pink     ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      },
                {   NeonDfBox.LightEn.Pink      ,NeonDfBox.LightEn.Pink     ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      },
                {   NeonDfBox.LightEn.Pink      ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      },
                {   NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      },
                {   NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      },
                {   NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      }
            },
            new NeonDfBox.LightEn[,]
            {
                {   NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.Pink     ,NeonDfBox.LightEn.Pink      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      },
                {    NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.Pink      ,NeonDfBox.LightEn.Pink     ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      },
                {   NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.Pink     ,NeonDfBox.LightEn.Pink     ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      },
                {   NeonDfBox.LightEn.Pink      ,NeonDfBox.LightEn.Pink     ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      },
                {   NeonDfBox.LightEn.Pink      ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      },
                {   NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      },
                {   NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      }
            },
            new NeonDfBox.LightEn[,]
            {
                {   NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.Pink     ,NeonDfBox.LightEn.Pink      ,NeonDfBox.LightEn.None      },
                {    NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.Pink     ,NeonDfBox.LightEn.Pink      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      },
                {   NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.Pink      ,NeonDfBox.LightEn.Pink     ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      },
                {   NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.Pink     ,NeonDfBox.LightEn.Pink     ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      },
                {   NeonDfBox.LightEn.Pink      ,NeonDfBox.LightEn.Pink     ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      },
                {   NeonDfBox.LightEn.Pink      ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      },
                {   NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      }
            },
            new NeonDfBox.LightEn[,]
            {
                {   NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.Pink     ,NeonDfBox.LightEn.Pink      },
                {   NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.Pink     ,NeonDfBox.LightEn.Pink      ,NeonDfBox.LightEn.None      },
                {   NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.Pink      ,NeonDfBox.LightEn.Pink     ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      },
                {   NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.Pink     ,NeonDfBox.LightEn.Pink      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      },
                {   NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.Pink     ,NeonDfBox.LightEn.Pink     ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      },
                {   NeonDfBox.LightEn.Pink      ,NeonDfBox.LightEn.Pink     ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      },
                {   NeonDfBox.LightEn.Pink      ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      }
            },
            new NeonDfBox.LightEn[,]
            {
                {   NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.Pink      },
                {   NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.Pink     ,NeonDfBox.LightEn.Pink      },
                {   NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.Pink     ,NeonDfBox.LightEn.Pink      ,NeonDfBox.LightEn.None      },
                {   NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.Pink      ,NeonDfBox.LightEn.Pink     ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      },
                {   NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.Pink     ,NeonDfBox.LightEn.Pink      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      },
                {   NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.Pink     ,NeonDfBox.LightEn.Pink     ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      },
                {   NeonDfBox.LightEn.Pink      ,NeonDfBox.LightEn.Pink     ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      }
            },
            new NeonDfBox.LightEn[,]
            {
                {   NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      },
                {   NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.Pink      },
                {   NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.Pink     ,NeonDfBox.LightEn.Pink      },
                {   NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.Pink      ,NeonDfBox.LightEn.Pink     ,NeonDfBox.LightEn.None      },
                {   NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.Pink      ,NeonDfBox.LightEn.Pink     ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      },
                {   NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.Pink     ,NeonDfBox.LightEn.Pink      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      },
                {   NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.Pink     ,NeonDfBox.LightEn.Pink     ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      }
            },
            new NeonDfBox.LightEn[,]
            {
                {   NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White      },
                {   NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None      },
                {   NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.Pink      },
                {   NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.Pink     ,NeonDfBox.LightEn.Pink      },
                {   NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.Pink      ,NeonDfBox.LightEn.Pink     ,NeonDfBox.LightEn.None      },
                {   NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.Pink      ,NeonDfBox.LightEn.Pink     ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      },
                {   NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.Pink     ,NeonDfBox.LightEn.Pink      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      }
            },
            new NeonDfBox.LightEn[,]
            {
                {   NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      },
                {   NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White      },
                {   NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None      },
                {   NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.Pink      },
                {   NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.Pink     ,NeonDfBox.LightEn.Pink      },
                {   NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.Pink      ,NeonDfBox.LightEn.Pink     ,NeonDfBox.LightEn.None      },
                {   NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.Pink      ,NeonDfBox.LightEn.Pink     ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      }
            },
            new NeonDfBox.LightEn[,]
            {
                {   NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      },
                {   NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      },
                {   NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White      },
                {   NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None      },
                {   NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.Pink      },
                {   NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.Pink     ,NeonDfBox.LightEn.Pink      },
                {   NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.Pink      ,NeonDfBox.LightEn.Pink     ,NeonDfBox.LightEn.None      }
            },
            new NeonDfBox.LightEn[,]
            {
                {   NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      },
                {   NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      },
                {   NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      },
                {   NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White      },
                {   NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None      },
                {   NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.Pink      },
                {   NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.Pink     ,NeonDfBox.LightEn.Pink      }
            },
            new NeonDfBox.LightEn[,]
            {
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.White },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.White, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.White, NeonDfBox.LightEn.None, NeonDfBox.LightEn.Pink }
            },
            new NeonDfBox.LightEn[,]
            {
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.White },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.White, NeonDfBox.LightEn.None }
            },
            new NeonDfBox.LightEn[,]
            {
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.White }
            }
        };
        /// <summary>
        /// Thirty 7×7 frames played in phases. Take d = max(|row − 3|, |column − 3|). Frame 0
        /// lights the centre White. Frames 1 to 3 add a Green ring at d = k around a White fill of
        /// d &lt; k. Frames 4 to 6 are White around a dark hole of d &lt; k − 3. Frames 7 to 13
        /// grow Pink and White shapes out from the centre as Blue fills in, frame 14 is all Blue,
        /// and frames 15 to 18 add White diagonal tiles at d = k − 15. Frames 19 and 25 are the
        /// same Pink plus, with a diagonal X at 22, and frames 26 to 29 drop tiles to None.
        /// </summary>
        public static List<NeonDfBox.LightEn[,]> Anim1   = new List<NeonDfBox.LightEn[,]>()
        {
            new NeonDfBox.LightEn[,]
            {
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.White, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None }
            },
            new NeonDfBox.LightEn[,]
            {
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.White, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None }
            },
            new NeonDfBox.LightEn[,]
            {
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.White, NeonDfBox.LightEn.White, NeonDfBox.LightEn.White, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.White, NeonDfBox.LightEn.White, NeonDfBox.LightEn.White, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.White, NeonDfBox.LightEn.White, NeonDfBox.LightEn.White, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None }
            },
            new NeonDfBox.LightEn[,]
            {
                { NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Green },
                { NeonDfBox.LightEn.Green, NeonDfBox.LightEn.White, NeonDfBox.LightEn.White, NeonDfBox.LightEn.White, NeonDfBox.LightEn.White, NeonDfBox.LightEn.White, NeonDfBox.LightEn.Green },
                { NeonDfBox.LightEn.Green, NeonDfBox.LightEn.White, NeonDfBox.LightEn.White, NeonDfBox.LightEn.White, NeonDfBox.LightEn.White, NeonDfBox.LightEn.White, NeonDfBox.LightEn.Green },
                { NeonDfBox.LightEn.Green, NeonDfBox.LightEn.White, NeonDfBox.LightEn.White, NeonDfBox.LightEn.White, NeonDfBox.LightEn.White, NeonDfBox.LightEn.White, NeonDfBox.LightEn.Green },
                { NeonDfBox.LightEn.Green, NeonDfBox.LightEn.White, NeonDfBox.LightEn.White, NeonDfBox.LightEn.White, NeonDfBox.LightEn.White, NeonDfBox.LightEn.White, NeonDfBox.LightEn.Green },
                { NeonDfBox.LightEn.Green, NeonDfBox.LightEn.White, NeonDfBox.LightEn.White, NeonDfBox.LightEn.White, NeonDfBox.LightEn.White, NeonDfBox.LightEn.White, NeonDfBox.LightEn.Green },
                { NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Green }
            },
            new NeonDfBox.LightEn[,]
            {
                {   NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White      },
                {   NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White      },
                {   NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White      },
                {   NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White      },
                {   NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White      },
                {   NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White      },
                {   NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White      }
            },
            new NeonDfBox.LightEn[,]
            {
                {   NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White      },
                {   NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White      },
                {   NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White      },
                {   NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White      },
                {   NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White      },
                {   NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White      },
                {   NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White      }
            },
            new NeonDfBox.LightEn[,]
            {
                {   NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White      },
                {   NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.White      },
                {   NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.White      },
                {   NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.White      },
                {   NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.White      },
                {   NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.White      },
                {   NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White      }
            },
            new NeonDfBox.LightEn[,]
            {
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None }
            },
            new NeonDfBox.LightEn[,]
            {
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.None, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.None, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None }
            },
            new NeonDfBox.LightEn[,]
            {
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.White, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.White, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.White, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.White, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None }
            },
            new NeonDfBox.LightEn[,]
            {
                { NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.Pink },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.None, NeonDfBox.LightEn.White, NeonDfBox.LightEn.None, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.White, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.White, NeonDfBox.LightEn.White, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.White, NeonDfBox.LightEn.White, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.White, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.None, NeonDfBox.LightEn.White, NeonDfBox.LightEn.None, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.Pink }
            },
            new NeonDfBox.LightEn[,]
            {
                {   NeonDfBox.LightEn.Pink      ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.Pink      },
                {   NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.Pink     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.Pink     ,NeonDfBox.LightEn.None      },
                {   NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.Pink     ,NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.Pink     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None      },
                {   NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White      },
                {   NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.Pink     ,NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.Pink     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.None      },
                {   NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.Pink     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.Pink     ,NeonDfBox.LightEn.None      },
                {   NeonDfBox.LightEn.Pink      ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.Pink      }
            },
            new NeonDfBox.LightEn[,]
            {
                {   NeonDfBox.LightEn.Pink      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.Pink      },
                {   NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.Pink     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.Pink     ,NeonDfBox.LightEn.White      },
                {   NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.White      },
                {   NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.White      },
                {   NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.White      },
                {   NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.Pink     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.Pink     ,NeonDfBox.LightEn.White      },
                {   NeonDfBox.LightEn.Pink      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.Pink      }
            },
            new NeonDfBox.LightEn[,]
            {
                {   NeonDfBox.LightEn.Pink      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.Pink      },
                {   NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.Pink     ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Pink     ,NeonDfBox.LightEn.White      },
                {   NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.White      },
                {   NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.White      },
                {   NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.White      },
                {   NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.Pink     ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Pink     ,NeonDfBox.LightEn.White      },
                {   NeonDfBox.LightEn.Pink      ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.Pink      }
            },
            new NeonDfBox.LightEn[,]
            {
                {   NeonDfBox.LightEn.Pink      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Pink      },
                {   NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      },
                {   NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      },
                {   NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      },
                {   NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      },
                {   NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      },
                {   NeonDfBox.LightEn.Pink      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Pink      }
            },
            new NeonDfBox.LightEn[,]
            {
                {   NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      },
                {   NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      },
                {   NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      },
                {   NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      },
                {   NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      },
                {   NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      },
                {   NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      }
            },
            new NeonDfBox.LightEn[,]
            {
                { NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue },
                { NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue },
                { NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue },
                { NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.White, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue },
                { NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue },
                { NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue },
                { NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue }
            },
            new NeonDfBox.LightEn[,]
            {
                { NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue },
                { NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue },
                { NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.White, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.White, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue },
                { NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue },
                { NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.White, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.White, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue },
                { NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue },
                { NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue }
            },
            new NeonDfBox.LightEn[,]
            {
                { NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue },
                { NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.White, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.White, NeonDfBox.LightEn.Blue },
                { NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue },
                { NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue },
                { NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue },
                { NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.White, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.White, NeonDfBox.LightEn.Blue },
                { NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue }
            },
            new NeonDfBox.LightEn[,]
            {
                {   NeonDfBox.LightEn.White     ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.White     },
                {   NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      },
                {   NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      },
                {   NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      },
                {   NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      },
                {   NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      },
                {   NeonDfBox.LightEn.White      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.White      }
            },
            new NeonDfBox.LightEn[,]
            {
                {   NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Pink      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      },
                {   NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Pink      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      },
                {   NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Pink      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      },
                {   NeonDfBox.LightEn.Pink      ,NeonDfBox.LightEn.Pink      ,NeonDfBox.LightEn.Pink      ,NeonDfBox.LightEn.Pink      ,NeonDfBox.LightEn.Pink      ,NeonDfBox.LightEn.Pink      ,NeonDfBox.LightEn.Pink      },
                {   NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Pink      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      },
                {   NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Pink      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      },
                {   NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Pink      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      }
            },
            new NeonDfBox.LightEn[,]
            {
                {   NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Pink      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      },
                {   NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Pink      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      },
                {   NeonDfBox.LightEn.Pink      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Pink      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      },
                {   NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Pink     ,NeonDfBox.LightEn.Pink     ,NeonDfBox.LightEn.Pink     ,NeonDfBox.LightEn.Pink     ,NeonDfBox.LightEn.Pink     ,NeonDfBox.LightEn.Blue      },
                {   NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Pink      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Pink      },
                {   NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Pink      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      },
                {   NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Pink      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      }
            },
            new NeonDfBox.LightEn[,]
            {
                { NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.Blue },
                { NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue },
                { NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue },
                { NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue },
                { NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.Blue },
                { NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Pink },
                { NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Blue }
            },
            new NeonDfBox.LightEn[,]
            {
                {   NeonDfBox.LightEn.Pink      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Pink      },
                {   NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Pink      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Pink      ,NeonDfBox.LightEn.Blue      },
                {   NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Pink      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Pink      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      },
                {   NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Pink      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      },
                {   NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Pink      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Pink      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      },
                {   NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Pink      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Pink      ,NeonDfBox.LightEn.Blue      },
                {   NeonDfBox.LightEn.Pink      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Pink      }
            },
            new NeonDfBox.LightEn[,]
            {
                {   NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Pink      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      },
                {   NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Pink      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Pink      },
                {   NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Pink      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Pink      ,NeonDfBox.LightEn.Blue      },
                {   NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Pink      ,NeonDfBox.LightEn.Pink     ,NeonDfBox.LightEn.Pink     ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      },
                {   NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Pink      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Pink      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      },
                {   NeonDfBox.LightEn.Pink      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Pink      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      },
                {   NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Pink      ,NeonDfBox.LightEn.Blue      }
            },
            new NeonDfBox.LightEn[,]
            {
                {   NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Pink      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      },
                {   NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Pink      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      },
                {   NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Pink      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Pink      },
                {   NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Pink     ,NeonDfBox.LightEn.Pink     ,NeonDfBox.LightEn.Pink     ,NeonDfBox.LightEn.Pink     ,NeonDfBox.LightEn.Pink     ,NeonDfBox.LightEn.Blue      },
                {   NeonDfBox.LightEn.Pink      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Pink      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      },
                {   NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Pink      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      },
                {   NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Pink      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      }
            },
            new NeonDfBox.LightEn[,]
            {
                {   NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Pink      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      },
                {   NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Pink      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      },
                {   NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Pink      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      },
                {   NeonDfBox.LightEn.Pink      ,NeonDfBox.LightEn.Pink     ,NeonDfBox.LightEn.Pink     ,NeonDfBox.LightEn.Pink     ,NeonDfBox.LightEn.Pink     ,NeonDfBox.LightEn.Pink     ,NeonDfBox.LightEn.Pink      },
                {   NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Pink      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      },
                {   NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Pink      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      },
                {   NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Pink      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      }
            },
            new NeonDfBox.LightEn[,]
            {
                {   NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Pink      ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      },
                {   NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Pink      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      },
                {   NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Pink      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      },
                {   NeonDfBox.LightEn.Pink      ,NeonDfBox.LightEn.Pink      ,NeonDfBox.LightEn.Pink      ,NeonDfBox.LightEn.Pink      ,NeonDfBox.LightEn.Pink      ,NeonDfBox.LightEn.Pink      ,NeonDfBox.LightEn.None     },
                {   NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Pink      ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      },
                {   NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Pink      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      },
                {   NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Pink      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      }
            },
            new NeonDfBox.LightEn[,]
            {
                {   NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Pink      ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      },
                {   NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Pink      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.None     },
                {   NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.Pink      ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      },
                {   NeonDfBox.LightEn.Pink      ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.Pink      ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.Pink      ,NeonDfBox.LightEn.Pink      ,NeonDfBox.LightEn.None     },
                {   NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Pink      ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      },
                {   NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Pink      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      },
                {   NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Pink      ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.None     }
            },
            new NeonDfBox.LightEn[,]
            {
                {   NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.Pink      ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.None     },
                {   NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None     },
                {   NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.Pink      ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      },
                {   NeonDfBox.LightEn.Pink      ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.Pink      ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.Pink      ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None     },
                {   NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.Pink      ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.Blue      },
                {   NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.Pink      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.None     },
                {   NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.Pink      ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.None     }
            },
            new NeonDfBox.LightEn[,]
            {
                {   NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None      ,NeonDfBox.LightEn.Pink      ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None     },
                {   NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None     },
                {   NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None     },
                {   NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.Pink     ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.Pink     ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None     },
                {   NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.Blue      },
                {   NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None     },
                {   NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.None     ,NeonDfBox.LightEn.Blue      ,NeonDfBox.LightEn.None     }
            }
        };
        /// <summary>
        /// Four 7×7 frames of mixed White, Pink, Green, Blue and None tiles, all written as fixed
        /// values. This class draws no random numbers, so the list holds the same four pictures in
        /// the same order on every run. Three tiles hold one colour in all four frames: (0, 3) is
        /// Pink, and (1, 6) and (4, 1) are Green, so those tiles stay steady while the others
        /// change.
        /// </summary>
        public static List<NeonDfBox.LightEn[,]> Rnd1   = new List<NeonDfBox.LightEn[,]>()
        {
            new NeonDfBox.LightEn[,]
            {
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.White, NeonDfBox.LightEn.None, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.None, NeonDfBox.LightEn.White, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.White, NeonDfBox.LightEn.None, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.None, NeonDfBox.LightEn.Green },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.White, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.White, NeonDfBox.LightEn.None, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.White, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Blue },
                { NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.None, NeonDfBox.LightEn.White },
                { NeonDfBox.LightEn.Green, NeonDfBox.LightEn.None, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.White, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.None }
            },
            new NeonDfBox.LightEn[,]
            {
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.White, NeonDfBox.LightEn.None, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.None, NeonDfBox.LightEn.Blue },
                { NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.None, NeonDfBox.LightEn.White, NeonDfBox.LightEn.None, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.None, NeonDfBox.LightEn.Green },
                { NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.None, NeonDfBox.LightEn.White, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.White, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.None, NeonDfBox.LightEn.White },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.None, NeonDfBox.LightEn.White, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.Green },
                { NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.None, NeonDfBox.LightEn.White, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.None, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.None, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.White }
            },
            new NeonDfBox.LightEn[,]
            {
                { NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.White, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.Green },
                { NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.None, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.White, NeonDfBox.LightEn.None, NeonDfBox.LightEn.White, NeonDfBox.LightEn.None, NeonDfBox.LightEn.White },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.None, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.None, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.None, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.None, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.White, NeonDfBox.LightEn.None, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.None, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.None, NeonDfBox.LightEn.White }
            },
            new NeonDfBox.LightEn[,]
            {
                { NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.White },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.None, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.None, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Green },
                { NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.None, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.White, NeonDfBox.LightEn.None, NeonDfBox.LightEn.White },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.None },
                { NeonDfBox.LightEn.None, NeonDfBox.LightEn.Blue, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.Pink, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.Green },
                { NeonDfBox.LightEn.White, NeonDfBox.LightEn.None, NeonDfBox.LightEn.None, NeonDfBox.LightEn.White, NeonDfBox.LightEn.Green, NeonDfBox.LightEn.None, NeonDfBox.LightEn.White }
            }
        };
    }
}
