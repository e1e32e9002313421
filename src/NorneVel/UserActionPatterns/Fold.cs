/*
 * Matches text ending in ": folds", ignoring case, and captures everything before the colon.
 */
using System.Text.RegularExpressions;
namespace NorneVel.UserActionPatterns
{
  public class Fold: Regex
  {		
    public Fold()
      : base("(.*)\\:\\sfolds$", RegexOptions.IgnoreCase | RegexOptions.Compiled)
    {
    }
  }
}
