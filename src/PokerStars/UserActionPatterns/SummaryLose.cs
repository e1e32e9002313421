/*
 * Matches a lost-showdown summary line; groups 1, 2, 4 and 5 capture seat, player name, shown
 * cards and hand.
 */
using System.Text.RegularExpressions;

namespace PokerStars.UserActionPatterns {
   public class SummaryLose : Regex {
      public SummaryLose()
         : base("Seat\\s(\\d+)\\:\\s(.*?)(\\s\\(.*\\))?\\sshowed\\s\\[(.*)\\]\\sand\\slost\\swith\\s(.*)",
                RegexOptions.IgnoreCase | RegexOptions.Compiled) {
      }
   }
}
