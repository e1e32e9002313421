namespace Alvazo.UserActionPatterns {
    using System.Text.RegularExpressions;

    /// <summary>
    /// Represents the regular expression that recognizes pokerstars showdown summary
    /// related to first side wins main pot like
    /// [timestamps] Category: Pokerstars-Contest Team Pokerstars DeAlEr: player2 wins the main pot [1% 
    /// ] (Ks Kh - two pair . Kings and fours) 
    /// [timestamps] Category: Pokerstars-Contest Team Pokerstars dealer: player2 wins the main pot [1%] (Ks Kh - two pair . Kings and fours)
    /// [timestamps] Category: Pokerstars-Contest Team Pokerstars DeAIr: player2 wins the main pot [1% 
    /// ] (Ks Kh - two pair . Kings and fours) 
    /// [timestamps] Category: Pokerstars-Contest Team Pokerstars DeAler: player2 wins the main pot [1%] (Ks Kh - two pair . Kings and fours)
    /// </summary>
    public class SummaryWin : Regex {

        // 4 metagroups include whole regex.capture, username, rake, description
        public SummaryWin()
            : base("[dD]ea[lI\\|]er[:;]\\s*(.*?)\\s*[wv]i\\s?ns\\s*(?:the\\s*)?main\\s*p[oc]t\\s*\\[(.*?)\\]\\s*(?:\\((.*?)\\s*\\)?)?$",
                   RegexOptions.IgnoreCase | RegexOptions.Compiled) {
        }
    }
}
