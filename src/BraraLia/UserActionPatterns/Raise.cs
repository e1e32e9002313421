namespace BraraLia.UserActionPatterns {
    using System.Text.RegularExpressions;
    
    
    /// <summary>
    /// Custom Regex derived type for the Raise pattern.</summary>
    public class Raise : System.Text.RegularExpressions.Regex {
        
        /// <summary>
        /// Public constructor exposing a new instance.</summary>
        public Raise()
            : base("(.*)\\:\\sraises\\s\\u20AC?([,.\\d]+)\\sto\\s\\u20AC?([,.\\d]+)(\\sand\\sis\\sall\\-in)?",
                   RegexOptions.IgnoreCase | RegexOptions.Compiled) {
        }
    }
}
