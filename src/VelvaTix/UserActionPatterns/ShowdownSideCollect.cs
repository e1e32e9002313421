/*
 * Recognizes a line such as "Ann collected €3.10 from side pot", with the name in group 1 and the
 * amount in group 2. PlayerLineRunner.Go moves the end of the name back from the end of the line
 * until this tail matches.
 */
using System.Text.RegularExpressions;

namespace VelvaTix.UserActionPatterns
{
    internal class ShowdownSideCollectFactory : RegexRunnerFactory
    {
        protected override RegexRunner CreateInstance() { return new ShowdownSideCollectRunner(); }
    }
    public class ShowdownSideCollect : Regex
    {
        public ShowdownSideCollect()
        {
            pattern = @"(.*)\scollected\s\u20AC?([,.\d]+)\sfrom\sside\spot";
            roptions = RegexOptions.IgnoreCase | RegexOptions.Compiled;
            factory = new ShowdownSideCollectFactory();
            // Three slots: the whole match, the name and the amount.
            capsize = 3;
            InitializeReferences();
        }
    }

    internal class ShowdownSideCollectRunner : PlayerLineRunner
    {
        protected override int MatchAfterName(string text, int pos, int end)
        {
            if (!MatchWords(text, ref pos, end, "collected", ""))
                return -1;
            int amountStart = MatchAmount(text, ref pos, end);
            int amountEnd = pos;
            if (amountStart < 0 || !MatchWords(text, ref pos, end, "from", "side", "pot"))
                return -1;
            // The amount is captured only once "from side pot" has matched, so a failed name end
            // records nothing.
            Capture(2, amountStart, amountEnd);
            return pos;
        }

        // the name may be empty and \s takes a newline too, so a match may begin at any character
        protected override bool FindFirstChar()
        {
            return runtextpos < runtextend;
        }
    }
}
