/*
 * Matches summary lines like "Seat 3: name mucked" and captures the seated player's name as group
 * one.
 */
namespace Enet.UserActionPatterns
{
    using System.Text.RegularExpressions;

    public class SummaryMuck : Regex
    {
     /// <summary>
     /// The lazy capture leaves out any dealer or blind marker before "mucked".
     /// </summary>
     public SummaryMuck()
         : base("Seat\\s+\\d+\\:\\s*(.*?)(?:\\s*\\([dD]ealer\\)\\s*?)?(?:(?:\\s*\\([sS]mall|\\s*\\([bB]ig)\\s+blind\\))?\\s+mucked",
                RegexOptions.Compiled | RegexOptions.IgnoreCase)
     {
     }
    }
}
