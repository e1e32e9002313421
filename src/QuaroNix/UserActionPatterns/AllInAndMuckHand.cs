namespace QuaroNix.UserActionPatterns {
    using System.Text.RegularExpressions;

    /// <summary>
    /// Tracks all-in actions.
    /// </summary>
    public class AllIn : Regex {
        /// <summary>
        /// Group 1 is the player, group 2 the amount with separators kept, e.g. "1,250.50".
        /// </summary>
        public AllIn() : base("(.*)\\s+is\\s+all\\-In\\s+\\[(?:\\u20AC|\\$)([,.\\d]+)\\s+(?:USD|EUR)\\]$", RegexOptions.IgnoreCase | RegexOptions.Compiled) {
        }
    }

    /// <summary>
    /// Tracks a player's action of muck.
    /// </summary>
    public class MuckHand : Regex {
        /// <summary>
        /// Group 1 is the player; the line must end with the period.
        /// </summary>
        public MuckHand() : base("(.*)\\s+does\\s+not\\s+show\\s+cards\\.$", RegexOptions.IgnoreCase | RegexOptions.Compiled) {
        }
    }
}
