using System.Text.RegularExpressions;

namespace BraraLia.UserActionPatterns
{
    /// <summary>
    /// Matches a summary line for a seat that folded.
    /// Options: Compiled IgnoreCase
    /// </summary>
    public class SummaryFold : Regex
    {
        
        /// <summary>
        /// Group 1 is the seat, group 2 the name; a parenthesised part before "folded" stays out of
        /// the name, group 4 takes the rest.
        /// </summary>
        public SummaryFold()
            : base("Seat\\s(\\d+)\\:\\s(.*?)(\\s\\(.*\\))?\\sfolded(.*)?",
                   RegexOptions.IgnoreCase | RegexOptions.Compiled)
        {
        }
    }

    /// <summary>
    /// Matches a summary line for a seat that didn't show its hand.
    /// Options: Compiled IgnoreCase
    /// </summary>
    public class SummaryMuck : Regex
    {
        
        /// <summary>
        /// Same seat and name groups as SummaryFold; the pattern ends at "show hand", so trailing
        /// text isn't captured.
        /// </summary>
        public SummaryMuck()
            : base("Seat\\s(\\d+)\\:\\s(.*?)(\\s\\(.*\\))?\\sdidn\\'t\\sshow\\shand",
                   RegexOptions.IgnoreCase | RegexOptions.Compiled)
        {
        }
    }
}
