/*
 * Checks that every Regex class in the library that brings its own runner finds the same matches
 * as the framework's engine given the same pattern and options. It finds those classes through
 * Regex's non-public factory field, gathers the hand lines each class is meant to read, and varies
 * each line so that failures and repeated matches are tried too. Match and Matches are compared as
 * group positions and lengths.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using Xunit;

namespace PokerPatterns.Tests;

/// <summary>The classes that bring their own RegexRunner against the framework's engine.</summary>
public class RunnerTests
{
    /// <summary>
    /// A class counts as bringing its own runner when this field holds a factory from the library's
    /// own assembly.
    /// </summary>
    private static readonly FieldInfo Factory = typeof(Regex).GetField("factory", BindingFlags.NonPublic | BindingFlags.Instance)!;

    // a line of a hand, in upper case, twice in one text, and with each character left out or changed
    private static IEnumerable<string> Texts(string line)
    {
        // A line of n characters yields 3 + 2n texts; the removals and '~' swaps break the line at
        // each place, and the doubled line checks that a runner carries on after its first match.
        yield return line;
        yield return line.ToUpperInvariant();
        yield return line + "\n" + line;
        for (int i = 0; i < line.Length; i++)
        {
            yield return line.Remove(i, 1);
            yield return line.Remove(i, 1).Insert(i, "~");
        }
    }

    /// <summary>
    /// Each group shows as index:length or "unset", so spans are compared, not only values.
    /// </summary>
    private static string Show(Match match) =>
        string.Join(" ", match.Groups.Cast<Group>().Select(g => g.Success ? g.Index + ":" + g.Length : "unset"));

    [Fact]
    public void EachRunnerMatchesWhatTheFrameworkMatches()
    {
        var library = typeof(PokerStars.UserActionPatterns.Bet).Assembly;
        var runners = library.GetTypes()
            .Where(t => typeof(Regex).IsAssignableFrom(t) && !t.IsAbstract)
            .Select(t => (Regex)Activator.CreateInstance(t)!)
            .Where(r => Factory.GetValue(r)?.GetType().Assembly == library)
            .ToList();
        // Adding or removing a runner class changes this count and fails here.
        Assert.Equal(37, runners.Count);

        foreach (var runner in runners)
        {
            var reference = new Regex(runner.ToString(), runner.Options);
            var texts = Hands.BySite.Values.SelectMany(hand => hand)
                .Where(line => line.Pattern.GetType() == runner.GetType())
                .SelectMany(line => Texts(line.Text))
                .ToList();
            Assert.True(texts.Count > 0, runner.GetType() + " meets no line of a hand");
            foreach (var text in texts)
            {
                string where = runner.GetType().FullName + " on \"" + text + "\": ";
                // The prefix is on both sides, so a failure message names the class and the text.
                Assert.Equal(where + Show(reference.Match(text)), where + Show(runner.Match(text)));
                Assert.Equal(where + string.Join(" / ", reference.Matches(text).Select(Show)),
                    where + string.Join(" / ", runner.Matches(text).Select(Show)));
            }
        }
    }
}
