/*
 * Matches a raise action: group 1 lazily takes everything before the colon and "raises", group 2
 * the amount of digits, separators and spaces, and group 3 the all-in suffix, empty when the
 * amount ends the input.
 */
using System;
using System.Text.RegularExpressions;

namespace Calbelio.UserActionPatterns
{
    public class Raise : System.Text.RegularExpressions.Regex
    {
        public Raise()
            : base("(.+?)\\s?\\:\\sraises\\s?" + System.Convert.ToChar( 91 ) + "\\S" + System.Convert.ToChar( 93 ) + "([\\d,.\\s]+?)($|\\sand\\sis\\sall\\-in)",
                   System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Compiled)
        {
        }
    }
}
