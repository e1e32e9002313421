/*
 * Matches a whole line of Board plus bracketed text, capturing the text inside the brackets as
 * group 1.
 */
using System.Text.RegularExpressions;

namespace VelvaTix.UserActionPatterns
{
    public class BoardCards : Regex
    {
        public BoardCards()
            : base("^Board\\s\\[(.*)\\]$",
                   RegexOptions.Compiled|RegexOptions.IgnoreCase)
        {
        }
    }
}
