/*
 * Case-insensitive compiled pattern for a checks line; group 1 captures the text before the colon.
 */
namespace Calbelio.UserActionPatterns {
    using System.Text.RegularExpressions;


    public class Check : Regex {
        public Check()
            : base("(.+?)\\:\\schecks", RegexOptions.IgnoreCase | RegexOptions.Compiled) {
        }
    }
}
