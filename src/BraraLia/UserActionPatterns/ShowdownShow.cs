namespace BraraLia.UserActionPatterns
{
    using System.Text.RegularExpressions;
    
    
    /// <summary>
    /// Regular expression class that matches '(.*)\:\sshows\s\[(.*)\]\s\((.*)\)$' and extracts username, hand description and combo from ShowdownShow description
    /// </summary>
    public class ShowdownShow : System.Text.RegularExpressions.Regex
    {
        
        /// <summary>
        /// Constructor of ShowdownShow, initializes the regular expression and optimize the matching process
        /// </summary>
        public ShowdownShow()
            : base("(.*)\\:\\sshows\\s\\[(.*)\\]\\s\\((.*)\\)$", (System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Compiled))
        {
        }
    }
}
