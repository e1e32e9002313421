/*
 * Matches text such as "Dealer: <name> posts BB" or "Dealer: <name> makes up for missed BB",
 * without regard to case and with optional whitespace between words. It captures the name as group
 * 1 and the whole span as group 0. PostBigBlindFactory supplies PostBigBlindRunner instances. The
 * base runner calls FindFirstChar to jump to each "dea" and then calls Go. Go steps through
 * numbered states and pushes an undo code onto runtrack for each choice. On a mismatch, it pops
 * codes until one resumes a step or the bottom entry ends the attempt. runstack holds the start
 * positions of groups 0 and 1.
 */
using System;
using System.Text.RegularExpressions;
namespace Alvazo.UserActionPatterns
{
	#region Code Factory
	
	internal class PostBigBlindRunner : RegexRunner
	{
		/// <summary>
		/// StepPosts and StepPostsBlind form the first branch, and StepMakes through
		/// StepMissedBlind form the second. Both branches end in StepMatched, and a mismatch
		/// anywhere goes to StepBacktrack.
		/// </summary>
		private const int StepDealer = 0;
		private const int StepName = 1;
		private const int StepNameEnd = 2;
		private const int StepPosts = 3;
		private const int StepPostsBlind = 4;
		private const int StepMakes = 5;
		private const int StepUp = 6;
		private const int StepFor = 7;
		private const int StepMissed = 8;
		private const int StepMissedBlind = 9;
		private const int StepMatched = 10;
		private const int StepBacktrack = 11;

		/// <summary>
		/// Matches only at runtextpos. Group 1 is captured before a branch is chosen, so both
		/// branches must fail before the capture is undone and the name is lengthened.
		/// </summary>
		protected override void Go()
		{
		   string text = runtext;
		   int end = runtextend;
		   int pos = runtextpos;
		   int[] runtrack50 = runtrack;
		   int runtrackpos50 = runtrackpos;
		   int[] runstack50 = runstack;
		   int runstackpos50 = runstackpos;
		   int available;
		   int count;
		   int step = StepDealer;
		
		   // Code 0 with the start position sits at the bottom for the final failure. Code 1 above
		   // it pops the match start off runstack once backtracking gets that far.
		   runtrack50[--runtrackpos50] = pos;
		   runtrack50[--runtrackpos50] = 0;
		   runstack50[--runstackpos50] = pos;
		   runtrack50[--runtrackpos50] = 1;
		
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
		         // available - count ends as the number of whitespace characters taken. Starting
		         // count at available+1 keeps every read before end.
		         count = available + 1;
		         while (--count > 0)
		         {
		            if (!RegexRunner.CharInClass(Char.ToLower(text[pos++]), "\0\0\u0001d"))
		            {
		               pos--;
		               break;
		            }
		         }
		         // Code 2 hands the whitespace back one character at a time and retries StepName.
		         // This lets group 1 begin on a space once every shorter choice has failed.
		         if (available > count)
		         {
		            runtrack50[--runtrackpos50] = available - count - 1;
		            runtrack50[--runtrackpos50] = pos - 1;
		            runtrack50[--runtrackpos50] = 2;
		         }
		         step = StepName;
		         continue;

		      case StepName:
		         // Group 1 starts here: any character but a newline 0 or more time(s), lazily
		         runstack50[--runstackpos50] = pos;
		         runtrack50[--runtrackpos50] = 1;
		         // While text remains, code 3 records how far the name may still grow and from
		         // where, so growing it never reads past end.
		         if ((count = end - pos) > 0)
		         {
		            runtrack50[--runtrackpos50] = count - 1;
		            runtrack50[--runtrackpos50] = pos;
		            runtrack50[--runtrackpos50] = 3;
		         }
		         step = StepNameEnd;
		         continue;

		      case StepNameEnd:
		         // Closes group 1 from the start on runstack to pos. Example: for "Dealer: Bob
		         // posts BB", group 1 is first empty at 'B', and both branches fail there. Code 4
		         // then undoes the capture, and code 3 grows the name to "B", then "Bo", then
		         // "Bob". After that the space is taken and "posts" matches.
		         count = runstack50[runstackpos50++];
		         // Set group 1
		         base.Capture(1, count, pos);
		         // Code 4 keeps the start, so undoing the capture also puts it back on runstack
		         // for StepNameEnd to read again.
		         runtrack50[--runtrackpos50] = count;
		         runtrack50[--runtrackpos50] = 4;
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
		            runtrack50[--runtrackpos50] = available - count - 1;
		            runtrack50[--runtrackpos50] = pos - 1;
		            runtrack50[--runtrackpos50] = 5;
		         }
		         step = StepPosts;
		         continue;

		      case StepPosts:
		         // First alternative: [pP][oc]sts
		         runtrack50[--runtrackpos50] = pos;
		         runtrack50[--runtrackpos50] = 6;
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
		            // Code 7 gives back whitespace after "posts" one character at a time before
		            // the two-character check is retried.
		            runtrack50[--runtrackpos50] = available - count - 1;
		            runtrack50[--runtrackpos50] = pos - 1;
		            runtrack50[--runtrackpos50] = 7;
		         }
		         step = StepPostsBlind;
		         continue;

		      case StepPostsBlind:
		         // Match [B8][B8]
		         if (pos >= end || !RegexRunner.CharInClass(Char.ToLower(text[pos++]), "\0\u0004\089bc") || pos >= end || !RegexRunner.CharInClass(Char.ToLower(text[pos++]), "\0\u0004\089bc"))
		         {
		            step = StepBacktrack;
		            continue;
		         }
		         // Both branches converge on StepMatched, which cannot fail.
		         step = StepMatched;
		         continue;

		      // Reached only from code 6, with pos back where the first branch began. No entry
		      // saves this branch, so its failure falls through to the entries beneath: the
		      // whitespace after the name, then the name itself.
		      case StepMakes:
		         // Second alternative: "makes"
		         if (5 > end - pos || Char.ToLower(text[pos]) != 'm' || Char.ToLower(text[pos + 1]) != 'a' || Char.ToLower(text[pos + 2]) != 'k' || Char.ToLower(text[pos + 3]) != 'e' || Char.ToLower(text[pos + 4]) != 's')
		         {
		            step = StepBacktrack;
		            continue;
		         }
		         pos += 5;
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
		            // Codes 8 to 11 each give back whitespace taken after one word of this branch,
		            // the same way code 2 does.
		            runtrack50[--runtrackpos50] = available - count - 1;
		            runtrack50[--runtrackpos50] = pos - 1;
		            runtrack50[--runtrackpos50] = 8;
		         }
		         step = StepUp;
		         continue;

		      case StepUp:
		         // Match "up"
		         if (2 > end - pos || Char.ToLower(text[pos]) != 'u' || Char.ToLower(text[pos + 1]) != 'p')
		         {
		            step = StepBacktrack;
		            continue;
		         }
		         pos += 2;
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
		            runtrack50[--runtrackpos50] = available - count - 1;
		            runtrack50[--runtrackpos50] = pos - 1;
		            runtrack50[--runtrackpos50] = 9;
		         }
		         step = StepFor;
		         continue;

		      case StepFor:
		         // Match "for"
		         if (3 > end - pos || Char.ToLower(text[pos]) != 'f' || Char.ToLower(text[pos + 1]) != 'o' || Char.ToLower(text[pos + 2]) != 'r')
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
		            runtrack50[--runtrackpos50] = available - count - 1;
		            runtrack50[--runtrackpos50] = pos - 1;
		            runtrack50[--runtrackpos50] = 10;
		         }
		         step = StepMissed;
		         continue;

		      case StepMissed:
		         // Match "missed"
		         if (6 > end - pos || Char.ToLower(text[pos]) != 'm' || Char.ToLower(text[pos + 1]) != 'i' || Char.ToLower(text[pos + 2]) != 's' || Char.ToLower(text[pos + 3]) != 's' || Char.ToLower(text[pos + 4]) != 'e' || Char.ToLower(text[pos + 5]) != 'd')
		         {
		            step = StepBacktrack;
		            continue;
		         }
		         pos += 6;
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
		            runtrack50[--runtrackpos50] = available - count - 1;
		            runtrack50[--runtrackpos50] = pos - 1;
		            runtrack50[--runtrackpos50] = 11;
		         }
		         step = StepMissedBlind;
		         continue;

		      case StepMissedBlind:
		         // Match [B8][B8]
		         if (pos >= end || !RegexRunner.CharInClass(Char.ToLower(text[pos++]), "\0\u0004\089bc") || pos >= end || !RegexRunner.CharInClass(Char.ToLower(text[pos++]), "\0\u0004\089bc"))
		         {
		            step = StepBacktrack;
		            continue;
		         }
		         step = StepMatched;
		         continue;

		      case StepMatched:
		         // match successful
		         count = runstack50[runstackpos50++];
		         // Set group 0
		         base.Capture(0, count, pos);
		         runtrack50[--runtrackpos50] = count;
		         runtrack50[--runtrackpos50] = 4;
		         runtextpos = pos;
		         return;

		      case StepBacktrack:
		         runtrackpos = runtrackpos50;
		         runstackpos = runstackpos50;
		         // EnsureStorage may grow the stacks, so positions are written back first and the
		         // arrays and positions are reloaded after.
		         base.EnsureStorage();
		         runtrackpos50 = runtrackpos;
		         runstackpos50 = runstackpos;
		         runtrack50 = runtrack;
		         runstack50 = runstack;
		         // A bare continue leaves step at StepBacktrack, so the next entry is popped.
		         switch (runtrack50[runtrackpos50++])
		         {
		         case 1:
		            runstackpos50++;
		            continue;
		         case 2:
		            pos = runtrack50[runtrackpos50++];
		            count = runtrack50[runtrackpos50++];
		            if (count > 0)
		            {
		               runtrack50[--runtrackpos50] = count - 1;
		               runtrack50[--runtrackpos50] = pos - 1;
		               runtrack50[--runtrackpos50] = 2;
		            }
		            step = StepName;
		            continue;
		         case 3:
		            pos = runtrack50[runtrackpos50++];
		            count = runtrack50[runtrackpos50++];
		            // Grows the name by one character unless that character is a newline, which
		            // ends this choice because .*? stops at line breaks. Since the entry is
		            // re-pushed only while count > 0, text[pos] is before end.
		            if (Char.ToLower(text[pos++]) == '\n') continue;
		            if (count > 0)
		            {
		               runtrack50[--runtrackpos50] = count - 1;
		               runtrack50[--runtrackpos50] = pos;
		               runtrack50[--runtrackpos50] = 3;
		            }
		            step = StepNameEnd;
		            continue;
		         case 4:
		            // Puts the saved group start back on runstack, then removes the latest
		            // capture.
		            runstack50[--runstackpos50] = runtrack50[runtrackpos50++];
		            base.Uncapture();
		            continue;
		         case 5:
		            pos = runtrack50[runtrackpos50++];
		            count = runtrack50[runtrackpos50++];
		            if (count > 0)
		            {
		               runtrack50[--runtrackpos50] = count - 1;
		               runtrack50[--runtrackpos50] = pos - 1;
		               runtrack50[--runtrackpos50] = 5;
		            }
		            step = StepPosts;
		            continue;
		         case 6:
		            // Rewinds to where the first branch began and tries the second.
		            pos = runtrack50[runtrackpos50++];
		            step = StepMakes;
		            continue;
		         case 7:
		            pos = runtrack50[runtrackpos50++];
		            count = runtrack50[runtrackpos50++];
		            if (count > 0)
		            {
		               runtrack50[--runtrackpos50] = count - 1;
		               runtrack50[--runtrackpos50] = pos - 1;
		               runtrack50[--runtrackpos50] = 7;
		            }
		            step = StepPostsBlind;
		            continue;
		         case 8:
		            pos = runtrack50[runtrackpos50++];
		            count = runtrack50[runtrackpos50++];
		            if (count > 0)
		            {
		               runtrack50[--runtrackpos50] = count - 1;
		               runtrack50[--runtrackpos50] = pos - 1;
		               runtrack50[--runtrackpos50] = 8;
		            }
		            step = StepUp;
		            continue;
		         case 9:
		            pos = runtrack50[runtrackpos50++];
		            count = runtrack50[runtrackpos50++];
		            if (count > 0)
		            {
		               runtrack50[--runtrackpos50] = count - 1;
		               runtrack50[--runtrackpos50] = pos - 1;
		               runtrack50[--runtrackpos50] = 9;
		            }
		            step = StepFor;
		            continue;
		         case 10:
		            pos = runtrack50[runtrackpos50++];
		            count = runtrack50[runtrackpos50++];
		            if (count > 0)
		            {
		               runtrack50[--runtrackpos50] = count - 1;
		               runtrack50[--runtrackpos50] = pos - 1;
		               runtrack50[--runtrackpos50] = 10;
		            }
		            step = StepMissed;
		            continue;
		         case 11:
		            pos = runtrack50[runtrackpos50++];
		            count = runtrack50[runtrackpos50++];
		            if (count > 0)
		            {
		               runtrack50[--runtrackpos50] = count - 1;
		               runtrack50[--runtrackpos50] = pos - 1;
		               runtrack50[--runtrackpos50] = 11;
		            }
		            step = StepMissedBlind;
		            continue;
		         // Code 0 means nothing is left to try. runtextpos returns to the start and Go
		         // ends with no capture.
		         default:
		            pos = runtrack50[runtrackpos50++];
		            runtextpos = pos;
		            return;
		         }
		      }
		   }
		}
		
		#region Boyer-Moore
		
		/// <summary>
		/// Skip search for "dea" that tests where its 'a' would fall and moves on by 1, 2 or 3
		/// characters, depending on whether that character could sit inside "dea". Example: for
		/// "Dealer" from 0, pos 2 is 'a', text[1] is 'e' and text[0] is 'd'. So runtextpos stays 0
		/// and true is returned.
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
		   // A false result with runtextpos at runtextend means no "dea" is left from the starting
		   // point.
		   runtextpos = runtextend;
		   return false;
		}
		/// <summary>
		/// runtrackcount is the figure the base runner uses when sizing the backtracking stacks for
		/// this runner.
		/// </summary>
		protected override void InitTrackCount()
		{
		   runtrackcount = 15;
		}
		
		#endregion
	}
	
	/// <summary>
	/// Supplies PostBigBlindRunner instances and holds no state.
	/// </summary>
	internal class PostBigBlindFactory : RegexRunnerFactory
	{
		protected override RegexRunner CreateInstance()
		{
			return new PostBigBlindRunner();
		}
	}
	
	#endregion
}
