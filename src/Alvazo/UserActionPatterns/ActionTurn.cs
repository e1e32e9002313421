/*
 * Same look-alike-tolerant dealer pattern for "Dealing turn", also allowing a space after "tu" and
 * F in place of r.
 */
using System.Text.RegularExpressions;

namespace Alvazo.UserActionPatterns {
    public class ActionTurn: Regex {
        public ActionTurn()
            : base("[dD]ea[lI\\|]er[:;]\\s*Dea[lI\\|][iIl\\|]ng\\s+?[tT]u\\s?[rFR]n\\s?[;:]?", RegexOptions.IgnoreCase | RegexOptions.Compiled) {
        }
    }
}
