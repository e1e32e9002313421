/*
 * Matches one or two delimited runs at the start of the input, delimited by the characters built
 * from codes 91 and 93; group 1 holds the first run and group 2 the second only when it follows
 * directly, so check Groups[2].Success.
 */
using System;
using System.Text.RegularExpressions;

namespace Calbelio.UserActionPatterns
{
    public class RoundCards : System.Text.RegularExpressions.Regex
    {
        public RoundCards()
            : base("^(?:\\" + System.Convert.ToChar( 91 ) + "(.*?)\\" + System.Convert.ToChar( 93 ) + ")(?:\\" + System.Convert.ToChar( 91 ) + "(.*?)\\" + System.Convert.ToChar( 93 ) + ")?",
                   System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Compiled)
        {
        }
    }
}
