using System;
using System.Text.RegularExpressions;
namespace Alvazo.UserActionPatterns
{
	#region Code Factory
	
	internal class DealCardsRunner : RegexRunner
	{
		/// <summary>
		/// Each step matches one stretch of the pattern and sets the next step. Any mismatch sets
		/// StepBacktrack, which may send control back to an earlier step.
		/// </summary>
		private const int StepDealer = 0;
		private const int StepDealing = 1;
		private const int StepHole = 2;
		private const int StepCards = 3;
		private const int StepBacktrack = 4;

		/// <summary>
		/// Tries a match starting exactly at runtextpos. On success it records group 0 and leaves
		/// runtextpos at the match end. Once every choice is spent, it puts runtextpos back to the
		/// start and records nothing.
		/// </summary>
		protected override void Go()
		{
		   string text = runtext;
		   int end = runtextend;
		   int pos = runtextpos;
		   int[] runtrack48 = runtrack;
		   int runtrackpos48 = runtrackpos;
		   int[] runstack48 = runstack;
		   int runstackpos48 = runstackpos;
		   int available;
		   int count;
		   int step = StepDealer;
		
		   // Bottom of runtrack is code 0 with the start position, read only after every choice
		   // has failed. Above it, the match start goes on runstack with code 1, which pops it
		   // again.
		   runtrack48[--runtrackpos48] = pos;
		   runtrack48[--runtrackpos48] = 0;
		   runstack48[--runstackpos48] = pos;
		   runtrack48[--runtrackpos48] = 1;
		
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
		         // count starts at available+1, so the loop reads at most available characters and
		         // never reads past end. Afterwards, available - count is the number taken.
		         // Example: with two spaces then 'D' left, available is 3 and the loop breaks with
		         // count 1, so 2 were taken.
		         count = available + 1;
		         while (--count > 0)
		         {
		            if (!RegexRunner.CharInClass(Char.ToLower(text[pos++]), "\0\0\u0001d"))
		            {
		               pos--;
		               break;
		            }
		         }
		         // A code-2 entry is left only if something was taken. It holds how many more can
		         // be given back (here 1) and the position with one given back, so StepDealing is
		         // retried with one space fewer each time, down to none.
		         if (available > count)
		         {
		            runtrack48[--runtrackpos48] = available - count - 1;
		            runtrack48[--runtrackpos48] = pos - 1;
		            runtrack48[--runtrackpos48] = 2;
		         }
		         step = StepDealing;
		         continue;

		      case StepDealing:
		         // Match "dea", then [ltI|], then "ing"
		         if (3 > end - pos || Char.ToLower(text[pos]) != 'd' || Char.ToLower(text[pos + 1]) != 'e' || Char.ToLower(text[pos + 2]) != 'a')
		         {
		            step = StepBacktrack;
		            continue;
		         }
		         pos += 3;
		         if (pos >= end || !RegexRunner.CharInClass(Char.ToLower(text[pos++]), "\0\u0008\0ijlmtu|}") || 3 > end - pos || Char.ToLower(text[pos]) != 'i' || Char.ToLower(text[pos + 1]) != 'n' || Char.ToLower(text[pos + 2]) != 'g')
		         {
		            step = StepBacktrack;
		            continue;
		         }
		         pos += 3;
		         // Match a whitespace character 1 or more time(s), lazily
		         if (1 > end - pos || !RegexRunner.CharInClass(Char.ToLower(text[pos++]), "\0\0\u0001d"))
		         {
		            step = StepBacktrack;
		            continue;
		         }
		         // The lazy run first takes only the one required whitespace. While text remains,
		         // a code-3 entry lets a later failure extend it one character at a time.
		         if ((count = end - pos) > 0)
		         {
		            runtrack48[--runtrackpos48] = count - 1;
		            runtrack48[--runtrackpos48] = pos;
		            runtrack48[--runtrackpos48] = 3;
		         }
		         step = StepHole;
		         continue;

		      case StepHole:
		         // Match h[oc][ltI|]e, then a whitespace character 1 or more time(s), lazily
		         if (pos >= end || Char.ToLower(text[pos++]) != 'h' || pos >= end || !RegexRunner.CharInClass(Char.ToLower(text[pos++]), "\0\u0004\0cdop") || pos >= end || !RegexRunner.CharInClass(Char.ToLower(text[pos++]), "\0\u0008\0ijlmtu|}") || pos >= end || Char.ToLower(text[pos++]) != 'e' || 1 > end - pos || !RegexRunner.CharInClass(Char.ToLower(text[pos++]), "\0\0\u0001d"))
		         {
		            step = StepBacktrack;
		            continue;
		         }
		         if ((count = end - pos) > 0)
		         {
		            runtrack48[--runtrackpos48] = count - 1;
		            runtrack48[--runtrackpos48] = pos;
		            runtrack48[--runtrackpos48] = 4;
		         }
		         step = StepCards;
		         continue;

		      case StepCards:
		         // Match "cards"
		         if (5 > end - pos || Char.ToLower(text[pos]) != 'c' || Char.ToLower(text[pos + 1]) != 'a' || Char.ToLower(text[pos + 2]) != 'r' || Char.ToLower(text[pos + 3]) != 'd' || Char.ToLower(text[pos + 4]) != 's')
		         {
		            step = StepBacktrack;
		            continue;
		         }
		         pos += 5;
		         // match successful
		         count = runstack48[runstackpos48++];
		         // Set group 0
		         base.Capture(0, count, pos);
		         runtrack48[--runtrackpos48] = count;
		         runtrack48[--runtrackpos48] = 5;
		         runtextpos = pos;
		         return;

		      case StepBacktrack:
		         runtrackpos = runtrackpos48;
		         runstackpos = runstackpos48;
		         base.EnsureStorage();
		         runtrackpos48 = runtrackpos;
		         runstackpos48 = runstackpos;
		         runtrack48 = runtrack;
		         runstack48 = runstack;
		         // The popped code picks the choice to resume. A bare continue leaves step at
		         // StepBacktrack, so the next entry is popped.
		         switch (runtrack48[runtrackpos48++])
		         {
		         case 1:
		            runstackpos48++;
		            continue;
		         case 2:
		            pos = runtrack48[runtrackpos48++];
		            count = runtrack48[runtrackpos48++];
		            if (count > 0)
		            {
		               runtrack48[--runtrackpos48] = count - 1;
		               runtrack48[--runtrackpos48] = pos - 1;
		               runtrack48[--runtrackpos48] = 2;
		            }
		            step = StepDealing;
		            continue;
		         case 3:
		            pos = runtrack48[runtrackpos48++];
		            count = runtrack48[runtrackpos48++];
		            // Extends the lazy run by one character, and a non-whitespace character fails
		            // this choice. The entry is pushed only while count > 0, so text[pos] is
		            // before end.
		            if (!RegexRunner.CharInClass(Char.ToLower(text[pos++]), "\0\0\u0001d")) continue;
		            if (count > 0)
		            {
		               runtrack48[--runtrackpos48] = count - 1;
		               runtrack48[--runtrackpos48] = pos;
		               runtrack48[--runtrackpos48] = 3;
		            }
		            step = StepHole;
		            continue;
		         case 4:
		            pos = runtrack48[runtrackpos48++];
		            count = runtrack48[runtrackpos48++];
		            if (!RegexRunner.CharInClass(Char.ToLower(text[pos++]), "\0\0\u0001d")) continue;
		            if (count > 0)
		            {
		               runtrack48[--runtrackpos48] = count - 1;
		               runtrack48[--runtrackpos48] = pos;
		               runtrack48[--runtrackpos48] = 4;
		            }
		            step = StepCards;
		            continue;
		         case 5:
		            runstack48[--runstackpos48] = runtrack48[runtrackpos48++];
		            base.Uncapture();
		            continue;
		         // Code 0 means all choices failed, so runtextpos returns to the start with no
		         // capture.
		         default:
		            pos = runtrack48[runtrackpos48++];
		            runtextpos = pos;
		            return;
		         }
		      }
		   }
		}
		
		#region Boyer-Moore
		
		/// <summary>
		/// Finds the next "dea" by testing where its 'a' would fall, with pos two past the
		/// candidate start. A 'd' there moves pos 2, an 'e' moves it 1, and anything else moves it
		/// 3. Example: in "xdeal", pos 2 is 'e', so pos moves to 3, which is 'a'. Then text[2] is
		/// 'e' and text[1] is 'd', so runtextpos becomes 1.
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
		   // No candidate is left, so runtextpos moves to runtextend and false is returned.
		   runtextpos = runtextend;
		   return false;
		}
		protected override void InitTrackCount()
		{
		   runtrackcount = 6;
		}
		
		#endregion
	}
	
	internal class DealCardsFactory : RegexRunnerFactory
	{
		protected override RegexRunner CreateInstance()
		{
			return new DealCardsRunner();
		}
	}
	
	#endregion
	
	/// <summary>
	/// Pattern for dealing cards
	/// </summary>
	public class DealCards : Regex
	{		
		///<summary>
		///Construct the foundation for dealing cards
		///</summary>
		public DealCards()
		{
		   // This string describes the same match that DealCardsRunner performs, but only the
		   // runner from the factory does the matching. A change to one has to be made in the
		   // other as well.
		   pattern = "[dD]ea[lI\\|]er[:;]\\s*[dD]ea[ltI\\|]ing\\s+?h[oc][ltI\\|]e\\s+?[cC]ards";
		   roptions = RegexOptions.IgnoreCase | RegexOptions.Compiled;
		   factory = new DealCardsFactory();
		   // There is one capture slot, group 0, as the pattern has no parenthesised group.
		   capsize = 1;
		   InitializeReferences();
		}
	}
}
