/*
 * Matches a dealt-cards line: group 1 is the player name, and group 2 is the card text inside the
 * square brackets.
 */
using System.Text.RegularExpressions;
namespace NorneVel.UserActionPatterns
{
   public class DealCards : Regex
   {
      public DealCards()
         : base("Dealt\\sto\\s(.*)\\s\\[([^\\[\\]]+)\\]", RegexOptions.IgnoreCase | RegexOptions.Compiled)
      {
      }
   }
}
