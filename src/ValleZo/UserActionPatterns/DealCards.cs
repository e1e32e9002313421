using System.Text.RegularExpressions;

namespace ValleZo.UserActionPatterns {
    /// <summary>
    /// Matches the line telling which cards a player was dealt, e.g. "Dealt to player1 [2h ts]".
    /// <p>
    /// Group 0: "Dealt to" followed by a player name, a space and the dealt cards in brackets [].
    /// <p>
    /// Group 1: The player name who was dealt the cards.
    /// <p>
    /// Group 2: The cards that were dealt to this player.
    /// </summary>
    public class DealCards : Regex {
        /// <summary>
        /// Both groups are lazy. The name ends at the first whitespace followed by "[", and the
        /// cards end at the first "]".
        /// </summary>
        public DealCards()
            : base("Dealt\\sto\\s(.*?)\\s\\[(.*?)\\]", RegexOptions.IgnoreCase | RegexOptions.Compiled) {
        }
    }
}
