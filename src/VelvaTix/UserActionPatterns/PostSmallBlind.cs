/*
 * Recognizes a line in which a player posts the small blind, with the name in group 1 and the
 * amount in group 2. PlayerLineRunner.Go moves the end of the name back from the end of the line
 * until MatchAfterName matches the rest.
 */
using System.Globalization;
using System.Text.RegularExpressions;

namespace VelvaTix.UserActionPatterns
{
    internal class PostSmallBlindFactory : RegexRunnerFactory
    {
        protected override RegexRunner CreateInstance() { return new PostSmallBlindRunner(); }
    }
    /// <summary>
    /// Represents a player that posted the small blind*
    /// </summary>
    public class PostSmallBlind : Regex
    {
        public PostSmallBlind()
        {
            pattern = @"(.*)\:\sposts\ssmall\sblind\s\u20AC?([,.\d]+)";
            roptions = RegexOptions.IgnoreCase | RegexOptions.Compiled;
            factory = new PostSmallBlindFactory();
            // Three slots: the whole match, the name and the amount.
            capsize = 3;
            InitializeReferences();
        }
    }

    internal class PostSmallBlindRunner : PlayerLineRunner
    {
        protected override int MatchAfterName(string text, int pos, int end)
        {
            if (pos >= end || char.ToLower(text[pos++], CultureInfo.CurrentCulture) != ':'
                || !MatchWords(text, ref pos, end, "posts", "small", "blind", ""))
                return -1;
            int amountStart = MatchAmount(text, ref pos, end);
            if (amountStart < 0)
                return -1;
            // Example: "Ann: posts small blind €0.50" gives the name "Ann" and the amount "0.50".
            Capture(2, amountStart, pos);
            return pos;
        }
    }
}
