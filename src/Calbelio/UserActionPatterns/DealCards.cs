/*
 * Case-insensitive compiled pattern for a Dealt to line: group 1 takes the name, and group 2 takes
 * the bracketed text, which may be empty.
 */
namespace Calbelio.UserActionPatterns {
    using System.Text.RegularExpressions;


    public class DealCards : Regex {
        public DealCards()
            : base("Dealt\\sto\\s(.+?)\\s\\[(.*?)?\\]", RegexOptions.IgnoreCase | RegexOptions.Compiled) {
        }
    }
}
