using System.Text.RegularExpressions;
namespace PokerStars
{
    /// <summary>
    /// Patterns for summary related info.
    /// </summary>
    namespace UserActionPatterns
    {            
        // ====================================================================
        // ===========================  SUMMARY ===============================  
        // ====================================================================
        
        public class SummaryRake : Regex
        {
            // 1, Total pot
            // 2, Rake
            public SummaryRake() : base(@"Total\spot\s[\u20AC\$]?([,.\d]+)\s\|\sRake\s[\u20AC\$]?([,.\d]+)", 
RegexOptions.IgnoreCase | RegexOptions.Compiled                 
)
            {
            }
        }                         
    }    
}    
