// Reads a hand history and prints, for each line, every class of <Site>.OtherPatterns and
// <Site>.UserActionPatterns that matches it, with its numbered groups.
// Usage: dotnet run --project example/LineScan -- <Site> <file>
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

// Gathers every exported Regex subclass from the assembly that holds the PokerStars pattern types.
var library = typeof(PokerStars.UserActionPatterns.Raise).Assembly.GetExportedTypes()
    .Where(type => typeof(Regex).IsAssignableFrom(type))
    .ToList();
// The site is the first namespace segment, so PokerStars.UserActionPatterns.Raise yields
// PokerStars.
var sites = library.Select(type => type.Namespace!.Split('.')[0]).Distinct().OrderBy(site => site);
string usage = "usage: LineScan <Site> <file>, where Site is one of " + string.Join(", ", sites);

var patterns = args.Length != 2 ? null : library
    .Where(type => type.Namespace == args[0] + ".OtherPatterns" || type.Namespace == args[0] + ".UserActionPatterns")
    .OrderBy(type => type.FullName)
    .Select(type => (Regex)Activator.CreateInstance(type)!)
    .ToList();
if (patterns == null || patterns.Count == 0 || !File.Exists(args[1]))
{
    Console.Error.WriteLine(usage);
    return 1;
}

foreach (string line in File.ReadLines(args[1]))
{
    bool recognised = false;
    // A line may match several patterns, and each match is printed.
    foreach (var pattern in patterns)
    {
        var match = pattern.Match(line);
        if (!match.Success)
            continue;
        recognised = true;
        // Skip(1) drops group 0, the whole match; "unset" distinguishes a group that did not
        // participate from an empty capture.
        var groups = match.Groups.Cast<Group>().Skip(1)
            .Select(group => group.Name + "=" + (group.Success ? "\"" + group.Value + "\"" : "unset"));
        Console.WriteLine(string.Join(" ", groups.Prepend(pattern.GetType().FullName)));
    }
    if (!recognised)
        Console.WriteLine("unrecognised: " + line);
}
return 0;
