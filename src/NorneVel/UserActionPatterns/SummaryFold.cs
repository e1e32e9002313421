/*
 * Regex that matches a seat summary line in which a player folded.
 */
namespace NorneVel.UserActionPatterns {
    using System.Text.RegularExpressions;

    public class SummaryFold : Regex {
        public SummaryFold()
            : base("Seat\\s\\d+\\:\\s(.*?)\\sfolded(.*)?", RegexOptions.IgnoreCase | RegexOptions.Compiled) {
        }
    }
}
