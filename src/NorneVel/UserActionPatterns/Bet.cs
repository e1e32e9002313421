/*
 * Matches a bet line: group 1 is the player, group 2 the amount after an optional € or $, and
 * group 3 the all-in suffix.
 */
using System.Text.RegularExpressions;
namespace NorneVel.UserActionPatterns
{
   public class Bet : Regex
   {
      public Bet()
         : base("(.*)\\:\\sbets\\s(?:\\u20AC|\\$)?([,.\\d]+)(\\sand\\sis\\sall\\sin)?", RegexOptions.IgnoreCase | RegexOptions.Compiled)
      {
      }
   }
}
