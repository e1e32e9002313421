/*
 * Regex that matches a seat summary line in which a player didn't show their hand.
 */
namespace NorneVel.UserActionPatterns {
    using System.Text.RegularExpressions;

    public class SummaryMuck : Regex {
        public SummaryMuck()
            : base("Seat\\s\\d+\\:\\s(.*?)\\sdidn\\'t\\sshow\\shand", RegexOptions.IgnoreCase | RegexOptions.Compiled) {
        }
    }
}
