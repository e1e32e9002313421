/*
 * Matches "name: bets amount" ignoring case; group 1 lazily takes the name, group 2 the digit,
 * space, comma and dot run.
 */
namespace ValleZo.UserActionPatterns {
    public class Bet : System.Text.RegularExpressions.Regex {
    public Bet()
        : base("(.*?)\\:\\sbets\\s([\\d\\s,.]+)", System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Compiled) {
    }
    }
}
