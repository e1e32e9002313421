using System.Globalization;
using System.Text.RegularExpressions;

namespace VelvaTix.UserActionPatterns
{  
internal class BetFactory : RegexRunnerFactory {
protected override RegexRunner CreateInstance() {return new BetRunner();}
}
    /// <summary>
    /// Represents a bet that a player posts*
    /// </summary>
    public class Bet : Regex {
        public Bet ()            {
            pattern = @"(.*)\:\sbets\s\u20AC?([,.\d]+)(\sand\sis\sall\sin)?";
            roptions = RegexOptions.IgnoreCase | RegexOptions.Compiled;
            factory = new BetFactory ();
            // Group 0 and three groups: PlayerLineRunner captures 0 and 1, BetRunner 2 and 3.
            capsize = 4;
            InitializeReferences ();}
    }

    /// <summary>
    /// What the runners of the lines that begin with the player's name, "(.*)", share: the name is
    /// greedy, so it gives back one character at a time from the end of its line until the rest of
    /// the pattern matches after it.
    /// </summary>
    internal abstract class PlayerLineRunner : RegexRunner {
        private const string AmountClass = "\0\u0004\u0001,-./\t";

        /// <summary>
        /// Matches the rest of the pattern from the end of the name and returns the end of the
        /// match, having captured the groups after the name, or -1.
        /// </summary>
        protected abstract int MatchAfterName(string text, int pos, int end);

        /// <summary>
        /// Captures from group 2 up are made inside MatchAfterName and never undone here, so an
        /// override may capture only once it is certain to succeed.
        /// </summary>
        protected override void Go() {
            string text = runtext;
            int start = runtextpos;
            int end = runtextend;
            int nameEnd = start;
            while (nameEnd < end && char.ToLower(text[nameEnd], CultureInfo.CurrentCulture) != '\n')
                nameEnd++;
            // nameEnd == start is tried last, so an empty name matches when the line starts with
            // the colon.
            for (; nameEnd >= start; nameEnd--) {
                int matchEnd = MatchAfterName(text, nameEnd, end);
                if (matchEnd >= 0) {
                    Capture(1, start, nameEnd);
                    Capture(0, start, matchEnd);
                    runtextpos = matchEnd;
                    return;
                }
            }
        }

        /// <summary>
        /// Matches each word after one whitespace character ("" for the whitespace alone).
        /// </summary>
        protected static bool MatchWords(string text, ref int pos, int end, params string[] words) {
            foreach (string word in words) {
                // Depends on PostBigBlindRunner.MatchSpaceAndWord, so a change to that method
                // changes every player-line runner. pos may have moved when this fails.
                if (!PostBigBlindRunner.MatchSpaceAndWord(text, ref pos, end, word))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Matches "\u20AC?([,.\d]+)" and returns where the amount begins, or -1.
        /// </summary>
        protected static int MatchAmount(string text, ref int pos, int end) {
            // At most one euro sign is taken.
            if (pos < end && char.ToLower(text[pos], CultureInfo.CurrentCulture) == '\u20AC')
                pos++;
            int amountStart = pos;
            while (pos < end && RegexRunner.CharInClass(char.ToLower(text[pos], CultureInfo.CurrentCulture), AmountClass))
                pos++;
            // On failure pos may already be past the euro sign; callers must not reuse it.
            return pos > amountStart ? amountStart : -1;
        }

        // a match begins at the name or at the colon after an empty one: any character but a newline
        protected override bool FindFirstChar() {
            while (runtextpos < runtextend) {
                if (char.ToLower(runtext[runtextpos], CultureInfo.CurrentCulture) != '\n')
                    return true;
                runtextpos++;
            }
            return false;
        }

        protected override void InitTrackCount() {
            runtrackcount = 4;
        }
    }

    internal class BetRunner : PlayerLineRunner {
        protected override int MatchAfterName(string text, int pos, int end) {
            // text[pos++] steps past the colon; "" matches the single whitespace character before
            // the amount.
            if (pos >= end || char.ToLower(text[pos++], CultureInfo.CurrentCulture) != ':' || !MatchWords(text, ref pos, end, "bets", ""))
                return -1;
            int amountStart = MatchAmount(text, ref pos, end);
            if (amountStart < 0)
                return -1;
            int amountEnd = pos;
            // Captured only once the amount is found; from here the method always succeeds, as
            // PlayerLineRunner requires.
            Capture(2, amountStart, amountEnd);
            // A partial match leaves pos moved, so it is reset to the end of the amount.
            if (MatchWords(text, ref pos, end, "and", "is", "all", "in"))
                Capture(3, amountEnd, pos);
            else
                pos = amountEnd;
            return pos;
        }
    }
}
