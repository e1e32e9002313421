/*
 * Builds a Regex for the seat line whose matching is done by SeatInfoRunner, created through
 * SeatInfoFactory; capsize 4 reserves group 0 plus the seat, name and amount groups.
 */
namespace VelvaTix.OtherPatterns
{
    using System.Text.RegularExpressions;

    /// <summary>
    /// Compiled regular expression for the pattern
    /// <c> Seat\s(\d+)\:\s(.*)\s\((?:\u20AC|\$)?([,.\d]+)\sin\schips\) </c>.
    /// </summary>
    public class SeatInfo : Regex
    {
        public SeatInfo()
        {
            pattern = "Seat\\s(\\d+)\\:\\s(.*)\\s\\((?:\\u20AC|\\$)?([,.\\d]+)\\sin\\schips\\)";
            roptions = RegexOptions.IgnoreCase | RegexOptions.Compiled;
            factory = new SeatInfoFactory();
            capsize = 4;
            InitializeReferences();
        }
    }
}
