/*
 * Matches "name: goes all-in amount" ignoring case, capturing the name and the amount as a run of
 * digits, spaces, commas or dots.
 */
namespace ValleZo.UserActionPatterns {
    public class AllIn : System.Text.RegularExpressions.Regex {
    public AllIn()
        : base("(.*?)\\:\\sgoes\\sall\\-in\\s([\\d\\s,.]+)", System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Compiled) {
    }
    }
}
