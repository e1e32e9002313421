/*
 * Matches an uncalled-bet line; group 1 takes the amount without its optional euro or dollar sign,
 * group 2 the player.
 */
using System.Text.RegularExpressions;

namespace PokerStars.UserActionPatterns {
   public class UncalledBetReturn : Regex {
      public UncalledBetReturn()
         : base("Uncalled\\sbet\\s\\([\\u20AC\\$]?([,.\\d]+)\\)\\sreturned\\sto\\s(.*)",
                RegexOptions.IgnoreCase | RegexOptions.Compiled) {
      }
   }
}
