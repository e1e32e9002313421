/*
 * Matches, by hand-written steps, the tournament hand header line described by the pattern string
 * that TourneyHandInfo sets. TourneyHandInfo hands its factory to Regex, the factory makes a
 * TourneyHandInfoRunner, and the runner's FindFirstChar picks a start before Go tries each room
 * name in turn. Go calls Header, Header calls BuyIn and BuyIn calls Game; each step works on its
 * own copy of the position and returns false so that its caller can try the next choice, which
 * stands in for backtracking. The steps record spans in the shared groups array, and Go copies
 * them into captures only after Game succeeds.
 */
namespace BraraLia.OtherPatterns
{
	using System;
	using System.Globalization;
	using System.Text.RegularExpressions;
	using RunnerText = PokerStars.UserActionPatterns.RunnerText;
	
	
	internal class TourneyHandInfoRunner : System.Text.RegularExpressions.RegexRunner
	{
		private const string DigitClass = "\0\0\u0001\t";
		private const string AmountClass = "\0\u0004\u0001,-./\t";
		
		// the room names in the order the interpreter tries them: PlanetWin365 with " Pro" first
		private static readonly string[][] Rooms =
		{
			new string[] { "planetwin365", "pro" },
			new string[] { "planetwin365" },
			new string[] { "kk", "poker" },
			new string[] { "hive", "poker" },
			new string[] { "planetwin", "poker", "it" }
		};
		
		// start and end of each group, -1 where the group is unset
		private readonly int[] groups = new int[28];
		
		/// <summary>
		/// Every comparison is made on the culture's lower case of the text, which is how the
		/// runner honours IgnoreCase, so each word passed to Word must already be lower case or it
		/// can never match.
		/// </summary>
		private static char Lower(char ch)
		{
			return char.ToLower(ch, CultureInfo.CurrentCulture);
		}
		
		/// <summary>
		/// Moves pos past the word only on success, so a failed call leaves pos where it was; the
		/// length check keeps the loop inside end, e.g. "tournament" (10 characters) with 6 left
		/// fails at once.
		/// </summary>
		private static bool Word(string s, ref int pos, int end, string word)
		{
			if (word.Length > end - pos)
			{
				return false;
			}
			for (int k = 0; k < word.Length; k++)
			{
				if (Lower(s[pos + k]) != word[k])
				{
					return false;
				}
			}
			pos += word.Length;
			return true;
		}
		
		// \s+, greedy: no shorter run lets more of the pattern match
		private static bool Spaces(string s, ref int pos, int end)
		{
			if (!RunnerText.Space(s, ref pos, end))
			{
				return false;
			}
			while (RunnerText.Space(s, ref pos, end))
			{
			}
			return true;
		}
		
		/// <summary>
		/// Slot 2 × group holds the start and the next slot the end, so the 28 slots cover groups 0
		/// to 13; Run with group 0 writes only the scratch slots 0 and 1, which Go never copies.
		/// </summary>
		private void Set(int group, int start, int stop)
		{
			groups[2 * group] = start;
			groups[2 * group + 1] = stop;
		}
		
		// one or more characters of the class, as the given group (0 for none)
		private bool Run(string s, ref int pos, int end, string charClass, int group)
		{
			// The span is written even when the run is empty, so a failed attempt can leave a
			// stale span that a later success or an explicit Set(…, -1, -1) has to overwrite.
			int start = pos;
			while (pos < end && RegexRunner.CharInClass(Lower(s[pos]), charClass))
			{
				pos++;
			}
			Set(group, start, pos);
			return pos > start;
		}
		
		protected override void Go()
		{
			string s = runtext;
			int start = runtextpos;
			int end = runtextend;
			foreach (string[] words in Rooms)
			{
				int i = start;
				bool found = Word(s, ref i, end, words[0]);
				for (int k = 1; k < words.Length && found; k++)
				{
					found = RunnerText.SpaceThen(s, ref i, end, words[k]);
				}
				if (!found || !Header(s, i, end))
				{
					continue;
				}
				// Group 1 runs from start to the end of the room's last word, e.g. "KK Poker" as
				// one span.
				Capture(1, start, i);
				// Only groups whose start slot is not negative are captured, so the optional parts
				// reset to -1 (table 4, euro amounts 5 and 6, kind 8, ante 10) stay unset in the
				// Match.
				for (int group = 2; group <= 13; group++)
				{
					if (groups[2 * group] >= 0)
					{
						Capture(group, groups[2 * group], groups[2 * group + 1]);
					}
				}
				// Slot 27 is group 13's end, the line end that Game found, so the whole match ends
				// there.
				runtextpos = groups[27];
				Capture(0, start, runtextpos);
				return;
			}
			runtextpos = start;
		}
		
		// from "\sGame" to the end, the optional table first
		private bool Header(string s, int i, int end)
		{
			// The first failing step ends Header; after the tournament number exactly one ',' or
			// '.' must follow, then at least one space.
			if (!RunnerText.SpaceThen(s, ref i, end, "game") || !RunnerText.SpaceThen(s, ref i, end, "#")
				|| !Run(s, ref i, end, DigitClass, 2) || !Word(s, ref i, end, ":") || !Spaces(s, ref i, end)
				|| !Word(s, ref i, end, "tournament") || !Spaces(s, ref i, end) || !Word(s, ref i, end, "#")
				|| !Run(s, ref i, end, DigitClass, 3) || i >= end || (Lower(s[i]) != ',' && Lower(s[i]) != '.'))
			{
				return false;
			}
			i++;
			if (!Spaces(s, ref i, end))
			{
				return false;
			}
			// The optional table part is tried first on a copy, table, so that on failure i still
			// points where the buy-in starts.
			int table = i;
			if (Word(s, ref table, end, "table") && Spaces(s, ref table, end) && Word(s, ref table, end, "#")
				&& Run(s, ref table, end, DigitClass, 4) && Word(s, ref table, end, ",") && Spaces(s, ref table, end)
				&& BuyIn(s, table, end))
			{
				return true;
			}
			// The failed table attempt may have written group 4 through Run, so it is cleared
			// before the buy-in is read without a table.
			Set(4, -1, -1);
			return BuyIn(s, i, end);
		}
		
		// the three buy-ins in order: euro amounts, Freeroll, then lazily up to "FPPs" and on
		private bool BuyIn(string s, int i, int end)
		{
			// The buy-in forms are tried in the pattern's order and the first that lets Game
			// succeed wins: "€1.50+€0.10 EUR" gives group 5 "1.50" and group 6 "0.10", and
			// "€1+€0.5+€0.2 EUR" takes the three-amount form, whose third amount is kept in no
			// group.
			int k = i;
			if (Word(s, ref k, end, "\u20AC") && Run(s, ref k, end, AmountClass, 5)
				&& Word(s, ref k, end, "+\u20AC") && Run(s, ref k, end, AmountClass, 6))
			{
				// The optional third amount is tried first on its own copy, fee, so if it or the
				// rest fails, k still sits after the second amount for the two-amount try.
				int fee = k;
				if (Word(s, ref fee, end, "+\u20AC") && Run(s, ref fee, end, AmountClass, 0)
					&& RunnerText.SpaceThen(s, ref fee, end, "eur") && Game(s, fee, end))
				{
					return true;
				}
				if (RunnerText.SpaceThen(s, ref k, end, "eur") && Game(s, k, end))
				{
					return true;
				}
			}
			// The euro attempt may have written groups 5 and 6 before failing, so both are cleared
			// for the Freeroll and FPPs forms.
			Set(5, -1, -1);
			Set(6, -1, -1);
			k = i;
			if (Word(s, ref k, end, "freeroll") && Game(s, k, end))
			{
				return true;
			}
			// a later "FPPs" only leaves fewer places for the game to begin, so the first one decides
			int lineEnd = RunnerText.LineEnd(s, i, end);
			for (k = i; k < lineEnd; k++)
			{
				int rest = k;
				if (Word(s, ref rest, lineEnd, "fpps"))
				{
					// Game is tried from each later start in turn, shortest skipped text first, as
					// the second ".*?" would, up to and including lineEnd.
					for (; rest <= lineEnd; rest++)
					{
						if (Game(s, rest, end))
						{
							return true;
						}
					}
					return false;
				}
			}
			return false;
		}
		
		// from "\s+(Hold'em|Omaha)" to the end of the line
		private bool Game(string s, int i, int end)
		{
			// Every branch ends here: Game sets groups 7 to 13, so a true result means the whole
			// pattern matched.
			if (!Spaces(s, ref i, end))
			{
				return false;
			}
			int game = i;
			if (!Word(s, ref i, end, "hold'em") && !Word(s, ref i, end, "omaha"))
			{
				return false;
			}
			Set(7, game, i);
			if (!RunnerText.Space(s, ref i, end))
			{
				return false;
			}
			int kind = i;
			// The kind word counts only together with the single space after it, and on failure i
			// stays put so "limit" is read from the same place; group 8 then covers word and
			// space, e.g. "No ".
			if ((Word(s, ref kind, end, "no") || Word(s, ref kind, end, "fixed") || Word(s, ref kind, end, "pot")) && RunnerText.Space(s, ref kind, end))
			{
				Set(8, i, kind);
				i = kind;
			}
			else
			{
				Set(8, -1, -1);
			}
			if (!Word(s, ref i, end, "limit") || !Spaces(s, ref i, end) || !Word(s, ref i, end, "-") || !Spaces(s, ref i, end)
				|| !Word(s, ref i, end, "level") || !Spaces(s, ref i, end) || !Run(s, ref i, end, DigitClass, 9)
				|| !Spaces(s, ref i, end) || !Word(s, ref i, end, "("))
			{
				return false;
			}
			// The ante part is read on a copy, so when it is missing the small blind is read from
			// i and group 10 stays unset.
			int ante = i;
			if (Word(s, ref ante, end, "ante") && RunnerText.Space(s, ref ante, end) && Run(s, ref ante, end, DigitClass, 10)
				&& Word(s, ref ante, end, ",") && RunnerText.Space(s, ref ante, end))
			{
				i = ante;
			}
			else
			{
				Set(10, -1, -1);
			}
			// For "(ante 5, 10/20)" group 10 is "5", group 11 is "10" and group 12 is "20".
			if (!Run(s, ref i, end, DigitClass, 11) || !Word(s, ref i, end, "/") || !Run(s, ref i, end, DigitClass, 12)
				|| !Word(s, ref i, end, ")") || !RunnerText.SpaceThen(s, ref i, end, "-") || !Spaces(s, ref i, end))
			{
				return false;
			}
			Set(13, i, RunnerText.LineEnd(s, i, end));
			return true;
		}
		
		/// <summary>
		/// Moves runtextpos to the first character whose lower case passes the class test, so Go is
		/// called only where that test holds, and reports false when none is left before
		/// runtextend.
		/// </summary>
		protected override bool FindFirstChar()
		{
			int i = runtextpos;
			string s = runtext;
			while (i < runtextend && !RegexRunner.CharInClass(Lower(s[i]), "\0\u0006\0hiklpq"))
			{
				i++;
			}
			runtextpos = i;
			return i < runtextend;
		}
		
		protected override void InitTrackCount()
		{
			runtrackcount = 4;
		}
	}
	
	internal class TourneyHandInfoFactory : System.Text.RegularExpressions.RegexRunnerFactory
	{
		
		protected override System.Text.RegularExpressions.RegexRunner CreateInstance()
		{
			return new TourneyHandInfoRunner();
		}
	}
	
	public class TourneyHandInfo : Regex
	{
		
		public TourneyHandInfo()
		{
			pattern = "((?:PlanetWin365(?:\\sPro)?|KK\\sPoker|Hive\\sPoker|Planetwin\\sPoker\\sIT))\\sGame\\s\\#(\\d+)\\:\\s+Tournament\\s+\\#(\\d+)[,.]\\s+(?:Table\\s+\\#(\\d+)\\,\\s+)?(?:\\u20AC([,.\\d]+)\\+\\u20AC([,.\\d]+)(?:\\+\\u20AC[,.\\d]+)?\\sEUR|Freeroll|.*?FPPs.*?)\\s+(Hold\\\'em|Omaha)\\s([nN]o\\s|[fF]ixed\\s|[pP]ot\\s)?Limit\\s+\\-\\s+Level\\s+(\\d+)\\s+\\((?:ante\\s(\\d+),\\s)?(\\d+)\\/(\\d+)\\)\\s\\-\\s+(.*)";
			roptions = RegexOptions.IgnoreCase | RegexOptions.Compiled;
			factory = new TourneyHandInfoFactory();
			// One slot for group 0 plus one for each of the 13 groups that Go captures; ToString
			// reports the pattern string set above.
			capsize = 14;
			InitializeReferences();
		}
	}
}
