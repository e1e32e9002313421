namespace Enet.UserActionPatterns {
    using System.Text.RegularExpressions;
    
    public class SummaryWin : Regex {
        
        /// <summary>
        ///    <para>Initializes a new instance of the <see cref='System.Text.RegularExpressions.Regex'/> class.</para>
        /// </summary>
        public SummaryWin() : base("Seat\\s+\\d+\\:\\s*(.*?)(?:\\s*\\([dD]ealer\\)\\s*?)?(?:(?:\\s*\\([sS]mall|\\s*\\([bB]ig)\\s+blind\\))?\\s+showed\\s+\\[(.*?)\\]\\s+and\\s+won\\s+\\(.([,.\\d]+)\\)\\s+with\\s+(.*)",
            RegexOptions.IgnoreCase | RegexOptions.Compiled) {
        }
    }
}
