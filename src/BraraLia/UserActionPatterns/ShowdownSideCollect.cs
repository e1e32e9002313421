/*
 * Regex for winning a side pot, which ShowdownCollect's pattern never matches: group 1 is the
 * player and group 2 the amount.
 */
namespace BraraLia.UserActionPatterns
{
    using System.Text.RegularExpressions;

    public class ShowdownSideCollect : Regex
    {
        public ShowdownSideCollect()
            : base("(.*)\\scollected\\s\\u20AC?([,.\\d]+)\\sfrom\\sside\\spot", RegexOptions.IgnoreCase | RegexOptions.Compiled)
        {
        }
    }
}
