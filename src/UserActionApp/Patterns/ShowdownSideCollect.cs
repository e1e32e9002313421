using System.Globalization;
using System.Text.RegularExpressions;

namespace VelvaTix.UserActionPatterns
{
    internal class ShowdownSideCollectFactory138 : RegexRunnerFactory
    {
        protected override RegexRunner CreateInstance() { return new ShowdownSideCollectRunner138(); }
    }
    public class ShowdownSideCollect : Regex
    {
        public ShowdownSideCollect()
        {
            pattern = @"(.*)\scollected\s\u20AC?([,.\d]+)\sfrom\sside\spot";
            roptions = RegexOptions.IgnoreCase | RegexOptions.Compiled;
            factory = new ShowdownSideCollectFactory138();
            capsize = 3;
            InitializeReferences();
        }
    }

    /// <summary>
    /// Runner for "(.*)\scollected\s\u20AC?([,.\d]+)\sfrom\sside\spot".
    /// </summary>
    internal class ShowdownSideCollectRunner138 : RegexRunner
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
                if (!PostBigBlindRunner140.MatchSpaceAndWord(text, ref pos, end, "collected")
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
                if (!PostBigBlindRunner140.MatchSpaceAndWord(text, ref pos, end, "from")
                    || !PostBigBlindRunner140.MatchSpaceAndWord(text, ref pos, end, "side")
                    || !PostBigBlindRunner140.MatchSpaceAndWord(text, ref pos, end, "pot"))
                    continue;
                Capture(1, start, nameEnd);
                Capture(2, amountStart, amountEnd);
                Capture(0, start, pos);
                runtextpos = pos;
                return;
            }
        }

        // the name may be empty and \s takes a newline too, so a match may begin at any character
        protected override bool FindFirstChar()
        {
            return runtextpos < runtextend;
        }

        protected override void InitTrackCount()
        {
            runtrackcount = 4;
        }
    }
}
