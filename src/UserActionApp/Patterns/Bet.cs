using System.Globalization;
using System.Text.RegularExpressions;

namespace VelvaTix.UserActionPatterns
{  
internal class BetFactory136 : RegexRunnerFactory {
protected override RegexRunner CreateInstance() {return new BetRunner136();}
}
    /// <summary>
    /// Represents a bet that a player posts*
    /// </summary>
    public class Bet : Regex {
        public Bet ()            {
            pattern = @"(.*)\:\sbets\s\u20AC?([,.\d]+)(\sand\sis\sall\sin)?";
            roptions = RegexOptions.IgnoreCase | RegexOptions.Compiled;
            factory = new BetFactory136 ();
            capsize = 4;
            InitializeReferences ();}
    }

    /// <summary>
    /// Runner for "(.*)\:\sbets\s\u20AC?([,.\d]+)(\sand\sis\sall\sin)?": the name runs to the last colon
    /// of the line that the rest of the pattern follows.
    /// </summary>
    internal class BetRunner136 : RegexRunner {
        private const string DigitClass = "\0\u0004\u0001,-./\t";

        protected override void Go() {
            string text = runtext;
            int start = runtextpos;
            int end = runtextend;
            int nameEnd = start;
            while (nameEnd < end && char.ToLower(text[nameEnd], CultureInfo.CurrentCulture) != '\n')
                nameEnd++;
            for (; nameEnd >= start; nameEnd--) {
                int pos = nameEnd;
                if (pos >= end || char.ToLower(text[pos++], CultureInfo.CurrentCulture) != ':'
                    || !PostBigBlindRunner140.MatchSpaceAndWord(text, ref pos, end, "bets")
                    || !PostBigBlindRunner140.MatchSpaceAndWord(text, ref pos, end, ""))
                    continue;
                if (pos < end && char.ToLower(text[pos], CultureInfo.CurrentCulture) == '\u20AC')
                    pos++;
                int amountStart = pos;
                while (pos < end && RegexRunner.CharInClass(char.ToLower(text[pos], CultureInfo.CurrentCulture), DigitClass))
                    pos++;
                if (pos == amountStart)
                    continue;
                int amountEnd = pos;
                Capture(1, start, nameEnd);
                Capture(2, amountStart, amountEnd);
                if (PostBigBlindRunner140.MatchSpaceAndWord(text, ref pos, end, "and")
                    && PostBigBlindRunner140.MatchSpaceAndWord(text, ref pos, end, "is")
                    && PostBigBlindRunner140.MatchSpaceAndWord(text, ref pos, end, "all")
                    && PostBigBlindRunner140.MatchSpaceAndWord(text, ref pos, end, "in"))
                    Capture(3, amountEnd, pos);
                else
                    pos = amountEnd;
                Capture(0, start, pos);
                runtextpos = pos;
                return;
            }
        }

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
}
