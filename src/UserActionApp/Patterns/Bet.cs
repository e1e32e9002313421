using System.Text.RegularExpressions;

namespace VelvaTix.UserActionPatterns
{  
internal class BetFactory136 : RegexRunnerFactory {
protected override RegexRunner CreateInstance() {return new BetRunner136();}
}
    /// <summary>
    /// Represents a bet that a player posts*
    /// </summary>
    public class Bet : Regex {
        public Bet ()            {
            pattern = @"(.*)\:\sbets\s\u20AC?([,.\d]+)(\sand\sis\sall\sin)?";
            roptions = RegexOptions.IgnoreCase | RegexOptions.Compiled;
            factory = new BetFactory136 ();
            capsize = 4;
            InitializeReferences ();}
    }
}
