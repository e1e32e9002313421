/*
 * Captures the text between triple-asterisk markers as group 1, plus up to two optional bracketed
 * lists after them as groups 2 and 3.
 */
using System.Text.RegularExpressions;

namespace VelvaTix.UserActionPatterns
{
    public class RoundCards : Regex
    {
        public RoundCards()
            : base("\\*{3}\\s(.*)\\*{3}(?:\\s\\[([^\\[\\]]*)\\])?(?:\\s?\\[([^\\[\\]]*)\\])?",
                   RegexOptions.Compiled|RegexOptions.IgnoreCase)
        {
        }
    }
}
