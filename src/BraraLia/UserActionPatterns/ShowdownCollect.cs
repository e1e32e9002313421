/*
 * Regex for winning the main pot: group 1 is the player and group 2 the amount. "main" is
 * optional, so "from pot" also matches but "from side pot" does not.
 */
namespace BraraLia.UserActionPatterns
{
    using System.Text.RegularExpressions;

    public class ShowdownCollect : Regex
    {
        public ShowdownCollect()
            : base("(.*)\\scollected\\s\\u20AC?([,.\\d]+)\\sfrom(\\smain)?\\spot", RegexOptions.IgnoreCase | RegexOptions.Compiled)
        {
        }
    }
}
