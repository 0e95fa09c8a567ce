/*
 * Counts how many times one string occurs in another, comparing ordinally, and resumes each search
 * after the whole match so counted occurrences never overlap.
 */
namespace Assets.Scripts.Utilites.Json
{
    public static class StringExtensions
    {
        /// <summary>
        /// Counts non-overlapping occurrences of sub in s.
        /// </summary>
        public static int CountSubString(this string s, string sub)
        {
            int count = 0;
            int index = s.IndexOf(sub, System.StringComparison.Ordinal);
            while (index >= 0)
            {
                count++;
                // Restarting at index + sub.Length skips past the full match: "aaaa" with sub "aa"
                // finds matches at 0 and 2, giving 2, not 3.
                index = s.IndexOf(sub, index + sub.Length, System.StringComparison.Ordinal);
            }
            return count;
        }
    }
}
