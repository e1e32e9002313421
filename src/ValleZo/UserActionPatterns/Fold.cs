/*
 * Matches "name: folds" ignoring case; group 1 lazily captures the text up to the first ": folds",
 * which is the name.
 */
namespace ValleZo.UserActionPatterns {
    public class Fold : System.Text.RegularExpressions.Regex {
    public Fold()
        : base("(.*?)\\:\\sfolds", System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Compiled) {
    }
    }
}
