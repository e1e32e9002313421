/*
 * Matches a line ending in " shows " followed by short tokens, capturing the preceding text and
 * the tokens.
 */
namespace VelvaTix.UserActionPatterns
{
    using System.Text.RegularExpressions;
    using System.CodeDom.Compiler;
    using System.Runtime.CompilerServices;



    public class ShowdownShow : Regex
    {
        /// <summary>
        /// Group 2 takes two or four tokens of 2–3 non-space characters, e.g. "P1 shows ab cd"
        /// gives "ab cd".
        /// </summary>
        public ShowdownShow()
            : base("(.*)\\sshows\\s+((?:[^\\s]{2,3}\\s?){2}(?:(?:[^\\s]{2,3}\\s?){2})?)$", System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Compiled)
        {
        }
    }
}
