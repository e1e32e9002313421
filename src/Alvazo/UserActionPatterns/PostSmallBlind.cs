/*
 * Matches text such as "Dealer: <name> posts SB" without regard to case, with optional whitespace
 * around the name and before the blind. It captures the name as group 1 and the whole span as
 * group 0. PostSmallBlind is the Regex callers use, and its constructor installs
 * PostSmallBlindFactory, whose runners do the matching. Go walks the pattern as numbered steps,
 * pushing undo codes on runtrack and group starts on runstack. On a mismatch it unwinds through
 * those codes, either to give back whitespace or to lengthen the name one character at a time.
 */
using System;
using System.Text.RegularExpressions;
namespace Alvazo.UserActionPatterns
{
	#region Code Factory
	
	internal class PostSmallBlindRunner : RegexRunner
	{
		/// <summary>
		/// Each step sets the next one, and any mismatch goes to StepBacktrack.
		/// </summary>
		private const int StepDealer = 0;
		private const int StepName = 1;
		private const int StepNameEnd = 2;
		private const int StepPosts = 3;
		private const int StepBlind = 4;
		private const int StepBacktrack = 5;

		/// <summary>
		/// Tries a match only at runtextpos. It leaves runtextpos at the match end on success, or
		/// at the start once every choice is exhausted.
		/// </summary>
		protected override void Go()
		{
		   string text = runtext;
		   int end = runtextend;
		   int pos = runtextpos;
		   int[] runtrack49 = runtrack;
		   int runtrackpos49 = runtrackpos;
		   int[] runstack49 = runstack;
		   int runstackpos49 = runstackpos;
		   int available;
		   int count;
		   int step = StepDealer;
		
		   // Code 0 and the start position mark the bottom of runtrack. Code 1 pops the match
		   // start from runstack when backtracking reaches it.
		   runtrack49[--runtrackpos49] = pos;
		   runtrack49[--runtrackpos49] = 0;
		   runstack49[--runstackpos49] = pos;
		   runtrack49[--runtrackpos49] = 1;
		
		   while (true)
		   {
		      switch (step)
		      {
		      case StepDealer:
		         // Match "dea", then [lI|], then "er", then [:;]
		         if (3 > end - pos || Char.ToLower(text[pos]) != 'd' || Char.ToLower(text[pos + 1]) != 'e' || Char.ToLower(text[pos + 2]) != 'a')
		         {
		            step = StepBacktrack;
		            continue;
		         }
		         pos += 3;
		         if (pos >= end || !RegexRunner.CharInClass(Char.ToLower(text[pos++]), "\0\u0006\0ijlm|}") || 2 > end - pos || Char.ToLower(text[pos]) != 'e' || Char.ToLower(text[pos + 1]) != 'r')
		         {
		            step = StepBacktrack;
		            continue;
		         }
		         pos += 2;
		         if (pos >= end || !RegexRunner.CharInClass(Char.ToLower(text[pos++]), "\0\u0002\0:<"))
		         {
		            step = StepBacktrack;
		            continue;
		         }
		         // Match a whitespace character 0 or more time(s), greedily
		         available = end - pos;
		         // The loop reads at most available characters, and available - count ends as the
		         // number taken.
		         count = available + 1;
		         while (--count > 0)
		         {
		            if (!RegexRunner.CharInClass(Char.ToLower(text[pos++]), "\0\0\u0001d"))
		            {
		               pos--;
		               break;
		            }
		         }
		         // Code 2 gives this whitespace back one character at a time and retries StepName.
		         if (available > count)
		         {
		            runtrack49[--runtrackpos49] = available - count - 1;
		            runtrack49[--runtrackpos49] = pos - 1;
		            runtrack49[--runtrackpos49] = 2;
		         }
		         step = StepName;
		         continue;

		      case StepName:
		         // Group 1 starts here: any character but a newline 0 or more time(s), lazily
		         runstack49[--runstackpos49] = pos;
		         runtrack49[--runtrackpos49] = 1;
		         // Code 3 is pushed only while text remains, so growing the name never reads past
		         // end.
		         if ((count = end - pos) > 0)
		         {
		            runtrack49[--runtrackpos49] = count - 1;
		            runtrack49[--runtrackpos49] = pos;
		            runtrack49[--runtrackpos49] = 3;
		         }
		         step = StepNameEnd;
		         continue;

		      case StepNameEnd:
		         // Example: for "Dealer:  Ann   posts SB", the two spaces after the colon are
		         // taken and the name starts empty at 'A'. "posts" fails there, so the name grows
		         // to "Ann". The three spaces are then taken, and "posts" and "SB" match, giving
		         // group 1 "Ann".
		         count = runstack49[runstackpos49++];
		         // Set group 1
		         base.Capture(1, count, pos);
		         // Code 4 lets backtracking remove this capture and put its start back on runstack
		         // before the name is grown.
		         runtrack49[--runtrackpos49] = count;
		         runtrack49[--runtrackpos49] = 4;
		         // Match a whitespace character 0 or more time(s), greedily
		         available = end - pos;
		         count = available + 1;
		         while (--count > 0)
		         {
		            if (!RegexRunner.CharInClass(Char.ToLower(text[pos++]), "\0\0\u0001d"))
		            {
		               pos--;
		               break;
		            }
		         }
		         if (available > count)
		         {
		            runtrack49[--runtrackpos49] = available - count - 1;
		            runtrack49[--runtrackpos49] = pos - 1;
		            runtrack49[--runtrackpos49] = 5;
		         }
		         step = StepPosts;
		         continue;

		      case StepPosts:
		         // Match [pP][oc]sts
		         if (pos >= end || Char.ToLower(text[pos++]) != 'p' || pos >= end || !RegexRunner.CharInClass(Char.ToLower(text[pos++]), "\0\u0004\0cdop") || 3 > end - pos || Char.ToLower(text[pos]) != 's' || Char.ToLower(text[pos + 1]) != 't' || Char.ToLower(text[pos + 2]) != 's')
		         {
		            step = StepBacktrack;
		            continue;
		         }
		         pos += 3;
		         // Match a whitespace character 0 or more time(s), greedily
		         available = end - pos;
		         count = available + 1;
		         while (--count > 0)
		         {
		            if (!RegexRunner.CharInClass(Char.ToLower(text[pos++]), "\0\0\u0001d"))
		            {
		               pos--;
		               break;
		            }
		         }
		         if (available > count)
		         {
		            // Code 6 gives back whitespace after "posts" one character at a time before
		            // the blind is retried.
		            runtrack49[--runtrackpos49] = available - count - 1;
		            runtrack49[--runtrackpos49] = pos - 1;
		            runtrack49[--runtrackpos49] = 6;
		         }
		         step = StepBlind;
		         continue;

		      case StepBlind:
		         // Match [S5][B8]
		         if (pos >= end || !RegexRunner.CharInClass(Char.ToLower(text[pos++]), "\0\u0004\056st") || pos >= end || !RegexRunner.CharInClass(Char.ToLower(text[pos++]), "\0\u0004\089bc"))
		         {
		            step = StepBacktrack;
		            continue;
		         }
		         // match successful
		         count = runstack49[runstackpos49++];
		         // Set group 0
		         base.Capture(0, count, pos);
		         runtrack49[--runtrackpos49] = count;
		         runtrack49[--runtrackpos49] = 4;
		         runtextpos = pos;
		         return;

		      case StepBacktrack:
		         runtrackpos = runtrackpos49;
		         runstackpos = runstackpos49;
		         // EnsureStorage may grow the stacks, so positions are written back first and the
		         // arrays and positions are reloaded after.
		         base.EnsureStorage();
		         runtrackpos49 = runtrackpos;
		         runstackpos49 = runstackpos;
		         runtrack49 = runtrack;
		         runstack49 = runstack;
		         switch (runtrack49[runtrackpos49++])
		         {
		         case 1:
		            runstackpos49++;
		            continue;
		         case 2:
		            pos = runtrack49[runtrackpos49++];
		            count = runtrack49[runtrackpos49++];
		            if (count > 0)
		            {
		               runtrack49[--runtrackpos49] = count - 1;
		               runtrack49[--runtrackpos49] = pos - 1;
		               runtrack49[--runtrackpos49] = 2;
		            }
		            step = StepName;
		            continue;
		         case 3:
		            pos = runtrack49[runtrackpos49++];
		            count = runtrack49[runtrackpos49++];
		            // A newline cannot be part of the name, so that choice fails and backtracking
		            // goes on. Otherwise the name grows by one and StepNameEnd runs again.
		            if (Char.ToLower(text[pos++]) == '\n') continue;
		            if (count > 0)
		            {
		               runtrack49[--runtrackpos49] = count - 1;
		               runtrack49[--runtrackpos49] = pos;
		               runtrack49[--runtrackpos49] = 3;
		            }
		            step = StepNameEnd;
		            continue;
		         case 4:
		            // Restores the saved start on runstack and removes the latest capture.
		            runstack49[--runstackpos49] = runtrack49[runtrackpos49++];
		            base.Uncapture();
		            continue;
		         case 5:
		            pos = runtrack49[runtrackpos49++];
		            count = runtrack49[runtrackpos49++];
		            if (count > 0)
		            {
		               runtrack49[--runtrackpos49] = count - 1;
		               runtrack49[--runtrackpos49] = pos - 1;
		               runtrack49[--runtrackpos49] = 5;
		            }
		            step = StepPosts;
		            continue;
		         case 6:
		            pos = runtrack49[runtrackpos49++];
		            count = runtrack49[runtrackpos49++];
		            if (count > 0)
		            {
		               runtrack49[--runtrackpos49] = count - 1;
		               runtrack49[--runtrackpos49] = pos - 1;
		               runtrack49[--runtrackpos49] = 6;
		            }
		            step = StepBlind;
		            continue;
		         // Code 0 means nothing is left to try, so runtextpos returns to the start without
		         // a capture.
		         default:
		            pos = runtrack49[runtrackpos49++];
		            runtextpos = pos;
		            return;
		         }
		      }
		   }
		}
		
		#region Boyer-Moore
		
		/// <summary>
		/// Skip search for "dea": it tests where the 'a' would fall, then checks the 'e' and 'd'
		/// before it. It returns true with runtextpos at the 'd'.
		/// </summary>
		protected override bool FindFirstChar()
		{
		   int pos;
		   string text = runtext;
		   char ch;
		   int start;
		   int end = runtextend;
		   pos = runtextpos + 2;
		   while (pos < end)
		   {
		      ch = Char.ToLower(text[pos]);
		      if (ch != 'a')
		      {
		         switch (ch)
		         {
		         case 'd':
		            pos += 2;
		            break;
		         case 'e':
		            pos += 1;
		            break;
		         default:
		            pos += 3;
		            break;
		         }
		         continue;
		      }
		      start = pos;
		      if (Char.ToLower(text[--start]) != 'e')
		      {
		         pos += 1;
		         continue;
		      }
		      if (Char.ToLower(text[--start]) != 'd')
		      {
		         pos += 1;
		         continue;
		      }
		      runtextpos = start;
		      return true;
		   }
		   runtextpos = runtextend;
		   return false;
		}
		protected override void InitTrackCount()
		{
		   // runtrackcount is the sizing figure the base runner uses for the backtracking stacks.
		   runtrackcount = 9;
		}
		
		#endregion
	}
	
	/// <summary>
	/// Supplies PostSmallBlindRunner instances and holds no state.
	/// </summary>
	internal class PostSmallBlindFactory : RegexRunnerFactory
	{
		protected override RegexRunner CreateInstance()
		{
			return new PostSmallBlindRunner();
		}
	}
	
	#endregion
	
	/// <summary>
	/// Pattern for a post small blind from the dealer
	/// </summary>
	public class PostSmallBlind : Regex
	{
		///<summary>
		///Construct the pattern
		///</summary>
		public PostSmallBlind()
		{
		   // This string describes the same match that PostSmallBlindRunner performs, but only the
		   // runner from the factory does the matching. A change to one must be made in the other
		   // too.
		   pattern = "[dD]ea[lI\\|]er[:;]\\s*(.*?)\\s*[pP][oc]sts\\s*[S5][B8]";
		   roptions = RegexOptions.IgnoreCase | RegexOptions.Compiled;
		   factory = new PostSmallBlindFactory();
		   // There are two capture slots: group 0 for the whole match and group 1 for the name.
		   capsize = 2;
		   InitializeReferences();
		}
	}
}
