/*
 * Matches "name: collected (amount) from pot" ignoring case, capturing the name and the amount
 * inside the parentheses as digits, spaces, commas or dots.
 */
namespace ValleZo.UserActionPatterns {
    public class ShowdownCollect : System.Text.RegularExpressions.Regex {
    public ShowdownCollect()
        : base("(.*?)\\:\\scollected\\s\\(([\\d\\s,.]+)\\)\\sfrom\\spot", System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Compiled) {
    }
    }
}
