/*
 * Matches text like "Dealt to NAME [CARDS]"; group 1 captures the name and group 2 captures the
 * text inside the brackets.
 */
using System.Text.RegularExpressions;

namespace PokerStars.UserActionPatterns
{
    public class DealCards : System.Text.RegularExpressions.Regex
    {
        
        public DealCards()
            : base(@"Dealt\sto\s(.*)\s\[([^\[\]]+)\]", RegexOptions.IgnoreCase | RegexOptions.Compiled)
        {
        }
    }
}
