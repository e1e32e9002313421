/*
 * Matches "name: raises amount" ignoring case; group 1 lazily takes the name, group 2 the amount's
 * digits, spaces, commas or dots.
 */
namespace ValleZo.UserActionPatterns {
    public class Raise : System.Text.RegularExpressions.Regex {
    public Raise()
        : base("(.*?)\\:\\sraises\\s([\\d\\s,.]+)", System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Compiled) {
    }
    }
}
