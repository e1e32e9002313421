namespace VelvaTix.UserActionPatterns {
    /// <summary>
    /// Summary Muck
    ///
    /// Matches "Seat N: player didn't show hand", capturing the player name.
    /// </summary>
    public class SummaryMuck : System.Text.RegularExpressions.Regex {
        /// <summary>
        /// Constructs the pattern.
        /// </summary>
        public SummaryMuck()
            : base("Seat\\s\\d+\\:\\s(.*?)\\sdidn\\'t\\sshow\\shand", System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Compiled) {
        }
    }
}
