namespace PokerStars.UserActionPatterns
{
	using System;
	using System.Globalization;
	using System.Text.RegularExpressions;
	
	
	/// <summary>
	/// Helpers shared by CallRunner, BetRunner and ShowdownCollectRunner. All of them compare
	/// lowercase characters to honour IgnoreCase.
	/// </summary>
	internal static class RunnerText
	{
		internal const string SpaceClass = "\0\0\u0001d";
		internal const string CurrencyClass = "\0\u0004\0$%€₭";
		internal const string AmountClass = "\0\u0004\u0001,-./\t";
		
		/// <summary>
		/// Stops at the first newline or at end, the same span ".*" can cover.
		/// </summary>
		internal static int LineEnd(string s, int pos, int end)
		{
			while (pos < end && char.ToLower(s[pos], CultureInfo.CurrentCulture) != '\n')
			{
				pos++;
			}
			return pos;
		}
		
		internal static bool Space(string s, ref int pos, int end)
		{
			if (pos >= end || !RegexRunner.CharInClass(char.ToLower(s[pos], CultureInfo.CurrentCulture), SpaceClass))
			{
				return false;
			}
			pos++;
			return true;
		}
		
		/// <summary>
		/// Works on a copy, so pos only moves when both the separator and the whole word match. The
		/// word must be lower case.
		/// </summary>
		internal static bool SpaceThen(string s, ref int pos, int end, string word)
		{
			int i = pos;
			if (!Space(s, ref i, end) || word.Length > end - i)
			{
				return false;
			}
			for (int k = 0; k < word.Length; k++)
			{
				if (char.ToLower(s[i + k], CultureInfo.CurrentCulture) != word[k])
				{
					return false;
				}
			}
			pos = i + word.Length;
			return true;
		}
		
		/// <summary>
		/// Optional: consumes at most one character and never fails.
		/// </summary>
		internal static void Currency(string s, ref int pos, int end)
		{
			if (pos < end && RegexRunner.CharInClass(char.ToLower(s[pos], CultureInfo.CurrentCulture), CurrencyClass))
			{
				pos++;
			}
		}
		
		/// <summary>
		/// Can consume nothing. Callers compare positions to require at least one character.
		/// </summary>
		internal static void Amount(string s, ref int pos, int end)
		{
			while (pos < end && RegexRunner.CharInClass(char.ToLower(s[pos], CultureInfo.CurrentCulture), AmountClass))
			{
				pos++;
			}
		}
		
		/// <summary>
		/// Returns end with found false when no character qualifies.
		/// </summary>
		internal static int FirstChar(string s, int pos, int end, string charClass, out bool found)
		{
			found = false;
			while (pos < end)
			{
				if (RegexRunner.CharInClass(char.ToLower(s[pos], CultureInfo.CurrentCulture), charClass))
				{
					found = true;
					return pos;
				}
				pos++;
			}
			return pos;
		}
	}
	
	internal class CallRunner : System.Text.RegularExpressions.RegexRunner
	{
		
		protected override void Go()
		{
			string s = runtext;
			int start = runtextpos;
			int end = runtextend;
			// Tries name ends from longest to shortest, as greedy "(.*)" would. For "a: calls b:
			// calls 5", the name is "a: calls b".
			for (int nameEnd = RunnerText.LineEnd(s, start, end); nameEnd >= start; nameEnd--)
			{
				int i = nameEnd;
				// nameEnd starts at the line end, which may equal end, so the bounds check must
				// come before indexing.
				if (i >= end || char.ToLower(s[i], CultureInfo.CurrentCulture) != ':')
				{
					continue;
				}
				i++;
				if (!RunnerText.SpaceThen(s, ref i, end, "calls") || !RunnerText.Space(s, ref i, end))
				{
					continue;
				}
				RunnerText.Currency(s, ref i, end);
				int amountStart = i;
				RunnerText.Amount(s, ref i, end);
				if (i == amountStart)
				{
					continue;
				}
				int amountEnd = i;
				// The suffix is tried on its own index, so a partial " and is" still leaves the
				// match ending after the amount.
				int allInEnd = i;
				bool isAllIn = RunnerText.SpaceThen(s, ref allInEnd, end, "and")
					&& RunnerText.SpaceThen(s, ref allInEnd, end, "is")
					&& RunnerText.SpaceThen(s, ref allInEnd, end, "all-in");
				Capture(1, start, nameEnd);
				Capture(2, amountStart, amountEnd);
				if (isAllIn)
				{
					// Group 3 is captured only when the whole suffix is present. Otherwise that
					// group reports no success.
					Capture(3, amountEnd, allInEnd);
					i = allInEnd;
				}
				Capture(0, start, i);
				runtextpos = i;
				return;
			}
			// No name end worked, so runtextpos goes back to the start and no capture was made.
			runtextpos = start;
		}
		
		protected override bool FindFirstChar()
		{
			int i = runtextpos;
			string s = runtext;
			int end = runtextend - i;
			if (end > 0)
			  {
				bool ret;
				i = RunnerText.FirstChar(s, i, runtextend, "\0\u0003\0\0\n\u000B", out ret);
				runtextpos = i;
				return ret;
			  }
			return false;
		}
		
		protected override void InitTrackCount()
		{
			runtrackcount=15;
		}
	}
	
	internal class CallFactory : System.Text.RegularExpressions.RegexRunnerFactory
	{
		
		protected override System.Text.RegularExpressions.RegexRunner CreateInstance()
		{
			return new CallRunner();
		}
	}
	
	/// <summary>
	/// Groups: 1 is the name, 2 the amount, 3 the optional " and is all-in" suffix.
	/// </summary>
	public class Call : Regex
	{
		
		public Call()
		{
			pattern = "(.*)\\:\\scalls\\s[\\u20AC\\$]?([,.\\d]+)(\\sand\\sis\\sall\\-in)?";
			roptions = RegexOptions.IgnoreCase | RegexOptions.Compiled;
			factory = new CallFactory();
			capsize = 4;
			InitializeReferences();
		}
	}
	
	internal class BetRunner : System.Text.RegularExpressions.RegexRunner
	{
		
		protected override void Go()
		{
			string s = runtext;
			int start = runtextpos;
			int end = runtextend;
			// Same search as CallRunner, with "bets" in place of "calls".
			for (int nameEnd = RunnerText.LineEnd(s, start, end); nameEnd >= start; nameEnd--)
			{
				int i = nameEnd;
				if (i >= end || char.ToLower(s[i], CultureInfo.CurrentCulture) != ':')
				{
					continue;
				}
				i++;
				if (!RunnerText.SpaceThen(s, ref i, end, "bets") || !RunnerText.Space(s, ref i, end))
				{
					continue;
				}
				RunnerText.Currency(s, ref i, end);
				int amountStart = i;
				RunnerText.Amount(s, ref i, end);
				if (i == amountStart)
				{
					continue;
				}
				int amountEnd = i;
				int allInEnd = i;
				bool isAllIn = RunnerText.SpaceThen(s, ref allInEnd, end, "and")
					&& RunnerText.SpaceThen(s, ref allInEnd, end, "is")
					&& RunnerText.SpaceThen(s, ref allInEnd, end, "all-in");
				Capture(1, start, nameEnd);
				Capture(2, amountStart, amountEnd);
				if (isAllIn)
				{
					Capture(3, amountEnd, allInEnd);
					i = allInEnd;
				}
				Capture(0, start, i);
				runtextpos = i;
				return;
			}
			runtextpos = start;
		}
		
		protected override bool FindFirstChar()
		{
			int i = runtextpos;
			string s = runtext;
			int end = runtextend - i;
			if (end > 0)
			  {
				bool ret;
				i = RunnerText.FirstChar(s, i, runtextend, "\0\u0003\0\0\n\u000B", out ret);
				runtextpos = i;
				return ret;
			  }
			return false;
		}
		
		protected override void InitTrackCount()
		{
			runtrackcount=15;
		}
	}
	
	internal class BetFactory : System.Text.RegularExpressions.RegexRunnerFactory
	{
		
		protected override System.Text.RegularExpressions.RegexRunner CreateInstance()
		{
			return new BetRunner();
		}
	}
	
	public class Bet : Regex
	{
		
		public Bet()
		{
			pattern = "(.*)\\:\\sbets\\s[\\u20AC\\$]?([,.\\d]+)(\\sand\\sis\\sall\\-in)?";
			roptions = RegexOptions.IgnoreCase | RegexOptions.Compiled;
			factory = new BetFactory();
			capsize = 4;
			InitializeReferences();
		}
	}
	
	internal class ShowdownCollectRunner : System.Text.RegularExpressions.RegexRunner
	{
		
		protected override void Go()
		{
			string s = runtext;
			int start = runtextpos;
			int end = runtextend;
			// There is no colon here, so the name ends just before " collected".
			for (int nameEnd = RunnerText.LineEnd(s, start, end); nameEnd >= start; nameEnd--)
			{
				int i = nameEnd;
				if (!RunnerText.SpaceThen(s, ref i, end, "collected") || !RunnerText.Space(s, ref i, end))
				{
					continue;
				}
				RunnerText.Currency(s, ref i, end);
				int amountStart = i;
				RunnerText.Amount(s, ref i, end);
				if (i == amountStart)
				{
					continue;
				}
				int amountEnd = i;
				if (!RunnerText.SpaceThen(s, ref i, end, "from"))
				{
					continue;
				}
				// " main pot" is preferred. If it fails, potEnd falls back to mainStart so that a
				// consumed " main" is not kept before trying " pot".
				int mainStart = i;
				int potEnd = i;
				bool hasMain = RunnerText.SpaceThen(s, ref potEnd, end, "main");
				int mainEnd = potEnd;
				if (!hasMain || !RunnerText.SpaceThen(s, ref potEnd, end, "pot"))
				{
					hasMain = false;
					potEnd = mainStart;
					if (!RunnerText.SpaceThen(s, ref potEnd, end, "pot"))
					{
						continue;
					}
				}
				Capture(1, start, nameEnd);
				Capture(2, amountStart, amountEnd);
				if (hasMain)
				{
					// Group 3 is " main" with its leading separator, and only when " main pot"
					// matched.
					Capture(3, mainStart, mainEnd);
				}
				Capture(0, start, potEnd);
				runtextpos = potEnd;
				return;
			}
			runtextpos = start;
		}
		
		protected override bool FindFirstChar()
		{
			int i = runtextpos;
			string s = runtext;
			int end = runtextend - i;
			if (end > 0)
			  {
				bool ret;
				i = RunnerText.FirstChar(s, i, runtextend, "\0\u0003\u0001\0\n\u000Bd", out ret);
				runtextpos = i;
				return ret;
			  }
			return false;
		}
		
		protected override void InitTrackCount()
		{
			runtrackcount=15;
		}
	}
	
	internal class ShowdownCollectFactory : System.Text.RegularExpressions.RegexRunnerFactory
	{
		
		protected override System.Text.RegularExpressions.RegexRunner CreateInstance()
		{
			return new ShowdownCollectRunner();
		}
	}
}
