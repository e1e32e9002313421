/*
 * Reads each site's sample hand line by line with the class meant for each line and compares every
 * group value with the expected one. Before that it checks that each exported class in the site's
 * OtherPatterns and UserActionPatterns namespaces is used by at least one line.
 */
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace PokerPatterns.Tests;

/// <summary>One test a site: its hand, line by line, read by the class meant for each line.</summary>
public class SiteTests
{
    [Fact] public void Alvazo() => ReadHand("Alvazo");
    [Fact] public void BraraLia() => ReadHand("BraraLia");
    [Fact] public void Calbelio() => ReadHand("Calbelio");
    [Fact] public void Enet() => ReadHand("Enet");
    [Fact] public void NorneVel() => ReadHand("NorneVel");
    [Fact] public void PokerStars() => ReadHand("PokerStars");
    [Fact] public void QuaroNix() => ReadHand("QuaroNix");
    [Fact] public void ValleZo() => ReadHand("ValleZo");
    [Fact] public void VelvaTix() => ReadHand("VelvaTix");

    private static string Show(string?[] groups) => string.Join(" | ", groups.Select(g => g == null ? "unset" : "\"" + g + "\""));

    private static void ReadHand(string site)
    {
        var lines = Hands.BySite[site];
        var classes = typeof(PokerStars.UserActionPatterns.Bet).Assembly.GetExportedTypes()
            .Where(t => t.Namespace == site + ".OtherPatterns" || t.Namespace == site + ".UserActionPatterns");
        // Except leaves the exported classes that no line uses; only exported types count, so
        // internal runners are not checked here.
        Assert.Empty(classes.Except(lines.Select(line => line.Pattern.GetType())));

        foreach (var line in lines)
        {
            var match = line.Pattern.Match(line.Text);
            // Group 0 is skipped and a failed group becomes null, which Show prints as "unset",
            // while a matched empty group prints as two quotes.
            var groups = match.Groups.Cast<Group>().Skip(1).Select(g => g.Success ? g.Value : null).ToArray();
            string where = line.Pattern.GetType().FullName + " on \"" + line.Text + "\": ";
            // Success is asserted first, so a missing match fails as "no match" and not as a group
            // difference.
            Assert.True(match.Success, where + "no match");
            Assert.Equal(where + Show(line.Groups), where + Show(groups));
        }
    }
}
