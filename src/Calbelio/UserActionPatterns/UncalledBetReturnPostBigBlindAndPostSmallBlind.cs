/*
 * Compiled, case-insensitive patterns for hand-history lines, each capturing a player and an
 * amount.
 */
using System.Text.RegularExpressions;

namespace Calbelio.UserActionPatterns
{
    public class UncalledBetReturn : Regex
    {
        /// <summary>
        /// One wildcard skips the currency sign, so "Uncalled bet ($1,500) returned to Bob" yields
        /// amount "1,500", then "Bob".
        /// </summary>
        public UncalledBetReturn()
            : base("Uncalled\\sbet\\s\\(.([\\d,.\\s]+)\\)\\sreturned\\sto\\s(.*)",
                   RegexOptions.IgnoreCase | RegexOptions.Compiled)
        {
        }
    }

    public class PostBigBlind : Regex
    {
        /// <summary>
        /// The lazy name group stops at the first ": posts big blind", and the amount group can
        /// keep trailing spaces.
        /// </summary>
        public PostBigBlind()
            : base("(.+?)\\s*\\:\\sposts\\sbig\\sblind\\s.([,.\\d\\s]+)",
                   RegexOptions.IgnoreCase | RegexOptions.Compiled)
        {
        }
    }

    public class PostSmallBlind : Regex
    {
        /// <summary>
        /// Group 1 is the name; group 2 is the amount after one skipped character.
        /// </summary>
        public PostSmallBlind()
            : base("(.+?)\\s*\\:\\sposts\\ssmall\\sblind\\s.([,.\\d\\s]+)",
                   RegexOptions.IgnoreCase | RegexOptions.Compiled)
        {
        }
    }
}
