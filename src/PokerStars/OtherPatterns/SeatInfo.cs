using System.Text.RegularExpressions;
namespace PokerStars
{   
    /// <summary>
    /// Patterns for other events.
    /// </summary>
    namespace OtherPatterns
    {            
        /// <summary>
        /// The greedy name group reaches the last " (" before "in chips"; the stack keeps
        /// separators, e.g. "1,500".
        /// </summary>
        public class SeatInfo : Regex
        {
            // 1, Seat number
            // 2, Player name
            // 3, Player stack
            public SeatInfo() : base(@"Seat\s(\d+)\:\s(.*)\s\([\u20AC\$]?([,.\d]+)\sin\schips\)", 
RegexOptions.IgnoreCase | RegexOptions.Compiled                 
)
            {
            }
        }                  
    }    
}
