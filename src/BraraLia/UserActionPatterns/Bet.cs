/*
 * Regex for a bet line: group 1 is the player, group 2 the amount (optional euro sign), and group
 * 3 the optional all-in suffix.
 */
namespace BraraLia.UserActionPatterns
{
    using System.Text.RegularExpressions;

    public class Bet : Regex
    {
        public Bet()
            : base("(.*)\\:\\sbets\\s\\u20AC?([,.\\d]+)(\\sand\\sis\\sall\\-in)?", RegexOptions.IgnoreCase | RegexOptions.Compiled)
        {
        }
    }
}
