namespace Alvazo.UserActionPatterns {
    using System.Text.RegularExpressions;

    /// <summary>
    /// Represents the regular expression that recongnizes pokerstars showdown show action like
    /// [timestamps] Category: Pokerstars-Contest Team Pokerstars DeAlEr: player1 has AsKh
    /// [timestamps] Category: Pokerstars-Contest Team Pokerstars dealer: player1 has AsKh
    /// [timestamps] Category: Pokerstars Levels Team Pokerstars DEALIr: player1 has AsKh
    /// [timestamps] Category: Pokerstars-Contest Team Pokerstars DeaLlER: player1 has AsKh
    /// [timestamps] Category: Pokerstars-Contest Team Pokerstars DEAler: player1 has AsKh             
    /// </summary>
    public class ShowdownShow : Regex {

        public ShowdownShow ()
            : base("[dD]ea[lI\\|]er[:;]\\s*(.*)\\s*has\\s*(?!.*?secon)(.*)",
                   RegexOptions.IgnoreCase | RegexOptions.Compiled) {
        }
    }
}
