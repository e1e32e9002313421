namespace BraraLia.UserActionPatterns {
    using System.Text.RegularExpressions;
    
    
    /// <summary>
    /// Custom Regex derived type for the RoundCards pattern.</summary>
    public class RoundCards : System.Text.RegularExpressions.Regex {
        
        /// <summary>
        /// Public constructor exposing a new instance.</summary>
        public RoundCards()
            : base("\\*{3}\\s(.*)\\*{3}(?:\\s\\[([^\\[\\]]*)\\])?(?:\\s\\[([^\\[\\]]*)\\])?",
                   RegexOptions.IgnoreCase | RegexOptions.Compiled) {
        }
    }
}
