/*
 * Maps item grade names to display colours and font colour tags, and holds fixed colours for
 * level, gold and donate states. Both grade lookups lower-case the input first, so matching
 * ignores case. An unrecognised grade falls back to the poor entry.
 */
using UnityEngine;

namespace Assets.Scripts.Config
{
    public class Css
    {
        public static readonly Color GRADE_POOR = new Color32(255, 255, 255, 255);
        public static readonly Color GRADE_UNCOMON = new Color32(37, 222, 255, 255);
        public static readonly Color GRADE_RARE = new Color32(226, 179, 255, 255);
        public static readonly Color GRADE_ARTEFACT = new Color32(254, 52, 52, 255);
        public static readonly Color GRADE_LEGEND = new Color32(252, 255, 37, 255);

        /// <summary>
        /// Each font string pairs with the Color field of the same grade, and GetFontByItemGrade
        /// chooses among them.
        /// </summary>
        public static readonly string GRADE_FONT_POOR = "^CFFFFFFFF";
        public static readonly string GRADE_FONT_UNCOMON = "^C25deffff";
        public static readonly string GRADE_FONT_RARE = "^Ce2b3ffff";
        public static readonly string GRADE_FONT_ARTEFACT = "^Cfe3434ff";
        public static readonly string GRADE_FONT_LEGEND = "^Cfcff25ff";

        /// <summary>
        /// NO_LEVEL, NO_GOLD and NO_DONATE share the same RGB value.
        /// </summary>
        public static readonly Color NO_LEVEL = new Color32(255, 38, 38, 255);
        public static readonly Color YES_LEVEL = new Color32(248, 255, 50, 255);

        public static readonly Color GOLD = new Color32(243, 206, 102, 255);
        public static readonly Color NO_GOLD = new Color32(255, 38, 38, 255);

        public static readonly Color DONATE = new Color32(69, 216, 135, 255);
        public static readonly Color NO_DONATE = new Color32(255, 38, 38, 255);

        public static readonly string WHITE_TEXT = "^CFFFFFFFF";
        public static readonly string GOLD_TEXT = "^CFFD200FF";

        public static readonly Color GOLD_COLOR = new Color32(255, 210, 0, 255);
        public static readonly Color WHITE_COLOR = new Color32(255, 255, 255, 255);

        public static readonly string GREEN_TEXT = "^C3BFF00FF";
        public static readonly string GREEY_TEXT = "^C656565FF";

        /// <summary>
        /// "Rare" and "RARE" both return GRADE_RARE. Unknown text, including empty text or
        /// "legendary", returns GRADE_POOR. A null grade throws at ToLower.
        /// </summary>
        public static Color GetColorByItemGrade(string grade)
        {
            grade = grade.ToLower();

            if (grade == "poor")
            {
                return GRADE_POOR;
            }

            if (grade == "uncommon")
            {
                return GRADE_UNCOMON;
            }

            if (grade == "rare")
            {
                return GRADE_RARE;
            }

            if (grade == "artefact")
            {
                return GRADE_ARTEFACT;
            }

            if (grade == "legend")
            {
                return GRADE_LEGEND;
            }

            return GRADE_POOR;
        }

        /// <summary>
        /// Matches grades exactly as GetColorByItemGrade does, but returns the tag string. Unknown
        /// grades give GRADE_FONT_POOR.
        /// </summary>
        public static string GetFontByItemGrade(string grade)
        {
            grade = grade.ToLower();

            if (grade == "poor")
            {
                return GRADE_FONT_POOR;
            }

            if (grade == "uncommon")
            {
                return GRADE_FONT_UNCOMON;
            }

            if (grade == "rare")
            {
                return GRADE_FONT_RARE;
            }

            if (grade == "artefact")
            {
                return GRADE_FONT_ARTEFACT;
            }

            if (grade == "legend")
            {
                return GRADE_FONT_LEGEND;
            }

            return GRADE_FONT_POOR;
        }

        /// <summary>
        /// true gives YES_LEVEL and false gives NO_LEVEL.
        /// </summary>
        public static Color GetLevelColor(bool value)
        {
            return value ? YES_LEVEL : NO_LEVEL;
        }
    }
}
