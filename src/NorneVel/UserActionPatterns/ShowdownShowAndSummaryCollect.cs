/*
 * Two compiled, case-insensitive regexes parse text lines: one splits a name from two or four
 * bracketed tokens of two or three characters plus optional parenthesized text, the other a name
 * from a collected amount.
 */
using System.Text.RegularExpressions;

namespace NorneVel.UserActionPatterns
{
public
class ShowdownShow: Regex {
    
    public
    ShowdownShow()
        : base("(.*)\\:\\sshows\\s+\\[((?:[^\\s]{2,3}\\s?){2}(?:(?:[^\\s]{2,3}\\s?){2})?)\\](?:\\s+\\((.*)\\))?",
               System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Compiled) {
    }
}

public
class SummaryCollect: Regex {
    
    public
    SummaryCollect()
        : base("(.*?)\\scollected\\s(?:\\u20AC|\\$)?([,.\\d]+)\\sfrom\\spot",
               System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Compiled) {
    }
}

} // end of namespace NorneVel.UserActionPatterns
