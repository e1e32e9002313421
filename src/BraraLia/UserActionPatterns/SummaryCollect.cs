namespace BraraLia.UserActionPatterns
{
    using System.Text.RegularExpressions;
    
    
    /// <summary>
    /// Regular expression class that matches 'Seat\s(\d+)\:\s(.*?)(\s\(.*\))?\scollected\s\(\u20AC?([,.\d]+)\)' and extracts seat number, username, hand description and collected amount from MessageSummary description
    /// </summary>
    public class SummaryCollect : System.Text.RegularExpressions.Regex
    {
        
        /// <summary>
        /// Constructor of SummaryCollect, initializes the regular expression and optimize the matching process
        /// </summary>
        public SummaryCollect()
            : base("Seat\\s(\\d+)\\:\\s(.*?)(\\s\\(.*\\))?\\scollected\\s\\(\\u20AC?([,.\\d]+)\\)", (System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Compiled))
        {
        }
    }
}
