/*
 * Recognizes a line such as "Ann collected €12.40 from main pot", with no colon after the name.
 * The name goes in group 1 and the amount in group 2. Group 3 holds " main" with its leading
 * whitespace, and only when that word is present.
 */
using System.Text.RegularExpressions;

namespace VelvaTix.UserActionPatterns
{
internal class ShowdownCollectFactory : RegexRunnerFactory {
protected override RegexRunner CreateInstance() {return new ShowdownCollectRunner();}
}
    public class ShowdownCollect : Regex {
        public ShowdownCollect ()            {
            pattern = @"(.*)\scollected\s\u20AC?([,.\d]+)\sfrom(\smain)?\spot";
            roptions = RegexOptions.IgnoreCase | RegexOptions.Compiled;
            factory = new ShowdownCollectFactory ();
            capsize = 4;
            InitializeReferences ();}
    }

    internal class ShowdownCollectRunner : PlayerLineRunner {
        protected override int MatchAfterName(string text, int pos, int end) {
            if (!MatchWords(text, ref pos, end, "collected", ""))
                return -1;
            int amountStart = MatchAmount(text, ref pos, end);
            int amountEnd = pos;
            if (amountStart < 0 || !MatchWords(text, ref pos, end, "from"))
                return -1;
            int mainStart = pos;
            bool hasMain = MatchWords(text, ref pos, end, "main");
            int mainEnd = pos;
            // If " main" matched but no " pot" follows, the optional part is dropped and " pot" is
            // tried right after "from", as the regex would backtrack.
            if (!hasMain || !MatchWords(text, ref pos, end, "pot")) {
                hasMain = false;
                pos = mainStart;
                if (!MatchWords(text, ref pos, end, "pot"))
                    return -1;
            }
            // Captures happen only after the whole tail has matched, so a failed attempt at one
            // name end leaves no group behind.
            Capture(2, amountStart, amountEnd);
            if (hasMain)
                Capture(3, mainStart, mainEnd);
            return pos;
        }

        // the name may be empty and \s takes a newline too, so a match may begin at any character
        protected override bool FindFirstChar() {
            return runtextpos < runtextend;
        }
    }
}
