namespace VelvaTix.UserActionPatterns {
    /// <summary>
    /// Summary Fold
    ///
    /// Matches "Seat N: player folded ...", capturing the player name and the rest of the line.
    /// </summary>
    public class SummaryFold : System.Text.RegularExpressions.Regex {
        /// <summary>
        /// Constructs the pattern.
        /// </summary>
        public SummaryFold()
            : base("Seat\\s\\d+\\:\\s(.*?)\\sfolded(.*)?", System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Compiled) {
        }
    }
}
