/*
 * Two compiled, case-insensitive regexes match lines where an uncalled bet is returned and where a
 * player raises, capturing amounts with an optional euro or dollar sign.
 */
using System.Text.RegularExpressions;

namespace NorneVel.UserActionPatterns
{
    public class UncalledBetReturn : Regex
    {
        /// <summary>
        /// Group 1 is the amount, and group 2 is the rest of the line.
        /// </summary>
        public UncalledBetReturn()
            : base("Uncalled\\sbet\\s\\((?:\\u20AC|\\$)?([,.\\d]+)\\)\\sreturned\\sto\\s(.*)",
                   RegexOptions.IgnoreCase | RegexOptions.Compiled)
        {
        }
    }
}

namespace NorneVel.UserActionPatterns
{
    public class Raise : Regex
    {
        /// <summary>
        /// Groups are the player, the raise amount and the target total. Group 4 succeeds only on
        /// an all-in suffix.
        /// </summary>
        public Raise()
            : base("(.*)\\:\\sraises\\s(?:\\u20AC|\\$)?([,.\\d]+)\\sto\\s(?:\\u20AC|\\$)?([,.\\d]+)(\\sand\\sis\\sall\\sin)?",
                   RegexOptions.IgnoreCase | RegexOptions.Compiled)
        {
        }
    }
}
