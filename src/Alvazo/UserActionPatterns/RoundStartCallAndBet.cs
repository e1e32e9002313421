/*
 * Three compiled, case-insensitive regexes match dealer lines: one captures the starting hand's
 * number, and the others capture the text before and after "calls" or "bets".
 */
namespace Alvazo.UserActionPatterns
{
  using System.Text.RegularExpressions;

  public class RoundStart : Regex
  {
    public RoundStart()
      : base(@"[dD]ea[lI\|]er[:;]\s*Starting\s+hand.*?([\d]+)", RegexOptions.IgnoreCase | RegexOptions.Compiled)
    {
    }
  }

  public class Call : Regex
  {
    /// <summary>
    /// Each "l" slot in "calls" also accepts I, | or whitespace, so "ca lls" and "Ca|Is" still
    /// match.
    /// </summary>
    public Call()
      : base(@"[dD]ea[lI\|]er[:;]\s*(.*?)\s?[cC]a\s?[lI\s|]\s?[lI|\s]s\s*?(.*?)[\s,.\r]*$", RegexOptions.IgnoreCase | RegexOptions.Compiled)
    {
    }
  }

  public class Bet : Regex
  {
    public Bet()
      : base(@"[dD]ea[lI\|]er[:;]\s*(.*?)\s?[bB]ets\s*?(.*?)[\s,.\r]*$", RegexOptions.IgnoreCase | RegexOptions.Compiled)
    {
    }
  }
}
