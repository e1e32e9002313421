/*
 * Matches a call line: group 1 is the player, group 2 the amount after an optional € or $, and
 * group 3 is set only when all in.
 */
using System.Text.RegularExpressions;
namespace NorneVel.UserActionPatterns
{
   public class Call : Regex
   {
      public Call()
         : base("(.*)\\:\\scalls\\s(?:\\u20AC|\\$)?([,.\\d]+)(\\sand\\sis\\sall\\sin)?", RegexOptions.IgnoreCase | RegexOptions.Compiled)
      {
      }
   }
}
