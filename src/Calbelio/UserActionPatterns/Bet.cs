/*
 * Matches a bet action: group 1 is the player text before ": bets", group 2 the amount of digits,
 * commas, dots or spaces, and group 3 the " and is all-in" suffix, empty when the amount ends the
 * input.
 */
using System;
using System.Text.RegularExpressions;

namespace Calbelio.UserActionPatterns
{
    public class Bet : System.Text.RegularExpressions.Regex
    {
        public Bet()
            : base("(.+?)\\s?\\:\\sbets\\s?" + System.Convert.ToChar( 91 ) + "\\S" + System.Convert.ToChar( 93 ) + "([\\d,.\\s]+?)($|\\sand\\sis\\sall\\-in)",
                   System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Compiled)
        {
        }
    }
}
