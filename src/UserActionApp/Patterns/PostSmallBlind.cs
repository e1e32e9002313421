using System.Globalization;
using System.Text.RegularExpressions;

namespace VelvaTix.UserActionPatterns
{
    internal class PostSmallBlindFactory139 : RegexRunnerFactory
    {
        protected override RegexRunner CreateInstance() { return new PostSmallBlindRunner139(); }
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
            factory = new PostSmallBlindFactory139();
            capsize = 3;
            InitializeReferences();
        }
    }

    /// <summary>
    /// Runner for "(.*)\:\sposts\ssmall\sblind\s\u20AC?([,.\d]+)".
    /// </summary>
    internal class PostSmallBlindRunner139 : RegexRunner
    {
        private const string DigitClass = "\0\u0004\u0001,-./\t";

        protected override void Go()
        {
            string text = runtext;
            int start = runtextpos;
            int end = runtextend;
            int nameEnd = start;
            while (nameEnd < end && char.ToLower(text[nameEnd], CultureInfo.CurrentCulture) != '\n')
                nameEnd++;
            for (; nameEnd >= start; nameEnd--)
            {
                int pos = nameEnd;
                if (pos >= end || char.ToLower(text[pos++], CultureInfo.CurrentCulture) != ':'
                    || !PostBigBlindRunner140.MatchSpaceAndWord(text, ref pos, end, "posts")
                    || !PostBigBlindRunner140.MatchSpaceAndWord(text, ref pos, end, "small")
                    || !PostBigBlindRunner140.MatchSpaceAndWord(text, ref pos, end, "blind")
                    || !PostBigBlindRunner140.MatchSpaceAndWord(text, ref pos, end, ""))
                    continue;
                if (pos < end && char.ToLower(text[pos], CultureInfo.CurrentCulture) == '\u20AC')
                    pos++;
                int amountStart = pos;
                while (pos < end && RegexRunner.CharInClass(char.ToLower(text[pos], CultureInfo.CurrentCulture), DigitClass))
                    pos++;
                if (pos == amountStart)
                    continue;
                Capture(1, start, nameEnd);
                Capture(2, amountStart, pos);
                Capture(0, start, pos);
                runtextpos = pos;
                return;
            }
        }

        protected override bool FindFirstChar()
        {
            while (runtextpos < runtextend)
            {
                if (char.ToLower(runtext[runtextpos], CultureInfo.CurrentCulture) != '\n')
                    return true;
                runtextpos++;
            }
            return false;
        }

        protected override void InitTrackCount()
        {
            runtrackcount = 4;
        }
    }
}
