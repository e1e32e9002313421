/*
 * Matches "name: checks" ignoring case; group 1 lazily captures the text up to the first ":
 * checks", which is the name.
 */
namespace ValleZo.UserActionPatterns {
    public class Check : System.Text.RegularExpressions.Regex {
    public Check()
        : base("(.*?)\\:\\schecks", System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Compiled) {
    }
    }
}
