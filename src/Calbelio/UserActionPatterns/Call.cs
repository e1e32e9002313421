/*
 * Case-insensitive compiled pattern for a calls line: group 1 takes the name, group 2 the amount
 * after one non-space character, and group 3 an optional all-in ending.
 */
namespace Calbelio.UserActionPatterns {
    using System.Text.RegularExpressions;


    public class Call : Regex {
        public Call()
            : base("(.+?)\\s?\\:\\scalls\\s?[\\S]([\\d,.\\s]+?)($|\\sand\\sis\\sall\\-in)", RegexOptions.IgnoreCase | RegexOptions.Compiled) {
        }
    }
}
