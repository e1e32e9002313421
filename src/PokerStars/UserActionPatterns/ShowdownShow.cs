/*
 * Matches input that ends in "NAME: shows [CARDS] (TEXT)" and captures the name, the bracketed
 * text and the parenthesised text as groups 1 to 3.
 */
using System.Text.RegularExpressions;

namespace PokerStars.UserActionPatterns
{
    public class ShowdownShow : System.Text.RegularExpressions.Regex
    {
        
        public ShowdownShow()
            : base(@"(.*)\:\sshows\s\[(.*)\]\s\((.*)\)$", RegexOptions.IgnoreCase | RegexOptions.Compiled)
        {
        }
    }
}
