/*
 * Matches, ignoring case, a run of non-newline characters, optional whitespace, a colon,
 * whitespace, the word bets, whitespace, any one non-newline character and a run of commas, dots
 * and digits. Group 1 is the text before the colon and group 2 is the final run. Bet only sets the
 * Regex fields and names BetFactory, whose BetRunner does the matching: FindFirstChar picks a
 * start, then Go tries one match there. Go keeps backtrack entries, each topped by a code, in
 * runtrack and group starts in runstack. Every failed test jumps to the getString_0 loop, which
 * pops entries until one lets matching resume.
 */
namespace Enet.UserActionPatterns
{
	using System;
	using System.Globalization;
	using System.Text.RegularExpressions;

	internal class BetRunner:RegexRunner {
		protected override void Go() {
			int pos;
			string tmpstr = runtext;
			int[] tmpTrack;
			int tmpTrackCount;
			int[] tmpStack;
			int stackpos;
			int tmp;
			int tmp2;
			int end_1;
			end_1 = runtextend;
			pos = runtextpos;
			tmpTrack = runtrack;
			tmpTrackCount = runtrackpos;
			tmpStack = runstack;
			stackpos = runstackpos;
			// Bottom entry, code 0 over the start position: popping it ends the attempt with pos
			// restored and no group 0 capture.
			tmpTrack[--tmpTrackCount] = pos;
			tmpTrack[--tmpTrackCount] = 0;
			// Start slots for group 0, then group 1; each code 1 entry drops one slot again when
			// backtracked.
			--tmpStack[stackpos = stackpos - 1];
			tmpStack[stackpos] = pos;
			tmpTrack[--tmpTrackCount] = 1;
			--tmpStack[stackpos = stackpos - 1];
			tmpStack[stackpos] = pos;
			tmpTrack[--tmpTrackCount] = 1;
			// The lazy (.+?) must take one character first: fail at end of text or on a newline.
			if (1 > end_1 - pos)
				goto getString_0;
			pos++;
			tmp = 1;
			do {
				if (Char.ToLower(tmpstr[pos - (tmp--)],CultureInfo.CurrentCulture) == '\n')
					goto getString_0;
			}
			while (tmp > 0);
			if ((tmp = end_1 - pos) > 0) {
				tmpTrack[--tmpTrackCount] = tmp - 1;
				tmpTrack[--tmpTrackCount] = pos;
				tmpTrack[--tmpTrackCount] = 2;
			}
			getString_1:
			tmp = tmpStack[stackpos++];
			Capture(1, tmp, pos);
			tmpTrack[--tmpTrackCount] = tmp;
			tmpTrack[--tmpTrackCount] = 3;
			// Greedy \s*: tmp starts one above the characters left and drops before every test, so
			// afterwards tmp2 - tmp is the count consumed, e.g. two spaces give 2.
			tmp = (tmp2 = end_1 - pos) + 1;
			while ((tmp = tmp - 1) > 0) {
				if (!CharInClass(Char.ToLower(tmpstr[pos++],CultureInfo.CurrentCulture), "\0\0\x0001d")) {
					pos--;
					break;
				}
			}
			// A case 4 entry is left only when something was consumed, so characters can be given
			// back one per backtrack.
			if (tmp2 > tmp) {
				tmpTrack[--tmpTrackCount] = tmp2 - tmp - 1;
				tmpTrack[--tmpTrackCount] = pos - 1;
				tmpTrack[--tmpTrackCount] = 4;
			}
			// Needs a literal colon and at least one character left for the \s+.
			getString_2:
			if (((pos >= end_1) || (Char.ToLower(tmpstr[pos++],CultureInfo.CurrentCulture) != ':')) || 1 > end_1 - pos)
				goto getString_0;
			// One \s character is required; just the greedy rest after it can be given back.
			pos++;
			tmp = 1;
			do {
				if (!CharInClass(Char.ToLower(tmpstr[pos - (tmp--)],CultureInfo.CurrentCulture), "\0\0\x0001d"))
					goto getString_0;
			}
			while (tmp > 0);
			tmp = (tmp2 = end_1 - pos) + 1;
			while ((tmp = tmp - 1) > 0) {
				if (!CharInClass(Char.ToLower(tmpstr[pos++],CultureInfo.CurrentCulture), "\0\0\x0001d")) {
					pos--;
					break;
				}
			}
			if (tmp2 > tmp) {
				tmpTrack[--tmpTrackCount] = tmp2 - tmp - 1;
				tmpTrack[--tmpTrackCount] = pos - 1;
				tmpTrack[--tmpTrackCount] = 5;
			}
			// The word bets, case-insensitive: four characters must remain and each lowered one
			// must match.
			getString_3:
			if (
			(4 > end_1 - pos) ||
			Char.ToLower(tmpstr[pos + 0],CultureInfo.CurrentCulture) != 'b' ||
			Char.ToLower(tmpstr[pos + 1],CultureInfo.CurrentCulture) != 'e' ||
			Char.ToLower(tmpstr[pos + 2],CultureInfo.CurrentCulture) != 't' ||
			Char.ToLower(tmpstr[pos + 3],CultureInfo.CurrentCulture) != 's'
			)
				goto getString_0;
			pos += 4;
			if (1 > end_1 - pos)
				goto getString_0;
			pos++;
			tmp = 1;
			do {
				if (!CharInClass(Char.ToLower(tmpstr[pos - (tmp--)],CultureInfo.CurrentCulture), "\0\0\x0001d"))
					goto getString_0;
			}
			while (tmp > 0);
			tmp = (tmp2 = end_1 - pos) + 1;
			while ((tmp = tmp - 1) > 0) {
				if (!CharInClass(Char.ToLower(tmpstr[pos++],CultureInfo.CurrentCulture), "\0\0\x0001d")) {
					pos--;
					break;
				}
			}
			if (tmp2 > tmp) {
				tmpTrack[--tmpTrackCount] = tmp2 - tmp - 1;
				tmpTrack[--tmpTrackCount] = pos - 1;
				tmpTrack[--tmpTrackCount] = 6;
			}
			// The single . of the pattern: one character that is not a newline.
			getString_7:
			if (((pos >= end_1) || (Char.ToLower(tmpstr[pos++],CultureInfo.CurrentCulture) == '\n')))
				goto getString_0;
			tmpStack[--stackpos] = pos;
			tmpTrack[--tmpTrackCount] = 1;
			if (1 > end_1 - pos)
				goto getString_0;
			pos++;
			tmp = 1;
			do {
				if (!CharInClass(Char.ToLower(tmpstr[pos - (tmp--)],CultureInfo.CurrentCulture), "\0\x0004\x0001,-./\t"))
					goto getString_0;
			}
			while (tmp > 0);
			tmp = (tmp2 = end_1 - pos) + 1;
			while ((tmp = tmp - 1) > 0) {
				if (!CharInClass(Char.ToLower(tmpstr[pos++],CultureInfo.CurrentCulture), "\0\x0004\x0001,-./\t")) {
					pos--;
					break;
				}
			}
			if (tmp2 > tmp) {
				tmpTrack[--tmpTrackCount] = tmp2 - tmp - 1;
				tmpTrack[--tmpTrackCount] = pos - 1;
				tmpTrack[--tmpTrackCount] = 7;
			}
			// Close group 2, then group 0 from the slot pushed at entry; this Capture(0), not a
			// return value, is what makes the attempt a match.
			getString_8:tmp = tmpStack[stackpos++];
			Capture(2, tmp, pos);
			tmpTrack[--tmpTrackCount] = tmp;
			tmpTrack[--tmpTrackCount] = 3;
			tmp = tmpStack[stackpos++];
			Capture(0, tmp, pos);
			tmpTrack[--tmpTrackCount] = tmp;
			tmpTrack[--tmpTrackCount] = 3;
			getString_9:
			runtextpos = pos;
			return ;
			getString_0:
			for (;;) {
				// EnsureStorage may replace runtrack and runstack, so positions are saved before
				// it and locals reloaded after.
				runtrackpos = tmpTrackCount;
				runstackpos = stackpos;
				EnsureStorage();
				tmpTrackCount = runtrackpos;
				stackpos = runstackpos;
				tmpTrack = runtrack;
				tmpStack = runstack;
				// Code 1 drops a stack slot, 2 lengthens the lazy group, 3 undoes a capture, 4 to
				// 7 shorten a greedy loop, and 0 ends the attempt.
				switch (tmpTrack[tmpTrackCount++]) {
					case 0 : 
					break;
					case 1 : 
					stackpos++;
					continue ;
					case 2 : 
					pos = tmpTrack[tmpTrackCount++];
					tmp = tmpTrack[tmpTrackCount++];
					if (Char.ToLower(tmpstr[pos++],CultureInfo.CurrentCulture) == '\n')
						continue ;
					if (tmp <= 0)
						goto getString_1;
					tmpTrack[--tmpTrackCount] = tmp - 1;
					tmpTrack[--tmpTrackCount] = pos;
					tmpTrack[--tmpTrackCount] = 2;
					goto getString_1;
					case 3 : 
					tmpStack[--stackpos] = tmpTrack[tmpTrackCount++];
					Uncapture();
					continue ;
					case 4 : 
					// Resume with one character given back, re-pushing with one fewer while any
					// remain: two spaces retry as one, then as none.
					pos = tmpTrack[tmpTrackCount++];
					tmp = tmpTrack[tmpTrackCount++];
					if (tmp <= 0)
						goto getString_2;
					tmpTrack[--tmpTrackCount] = tmp - 1;
					tmpTrack[--tmpTrackCount] = pos - 1;
					tmpTrack[--tmpTrackCount] = 4;
					goto getString_2;
					case 5 : 
					pos = tmpTrack[tmpTrackCount++];
					tmp = tmpTrack[tmpTrackCount++];
					if (tmp <= 0)
						goto getString_3;
					tmpTrack[--tmpTrackCount] = tmp - 1;
					tmpTrack[--tmpTrackCount] = pos - 1;
					tmpTrack[--tmpTrackCount] = 5;
					goto getString_3;
					case 6 : 
					pos = tmpTrack[tmpTrackCount++];
					tmp = tmpTrack[tmpTrackCount++];
					if (tmp <= 0)
						goto getString_7;
					tmpTrack[--tmpTrackCount] = tmp - 1;
					tmpTrack[--tmpTrackCount] = pos - 1;
					tmpTrack[--tmpTrackCount] = 6;
					goto getString_7;
					case 7 : 
					pos = tmpTrack[tmpTrackCount++];
					tmp = tmpTrack[tmpTrackCount++];
					if (tmp <= 0)
						goto getString_8;
					tmpTrack[--tmpTrackCount] = tmp - 1;
					tmpTrack[--tmpTrackCount] = pos - 1;
					tmpTrack[--tmpTrackCount] = 7;
					goto getString_8;
				}
				pos = tmpTrack[tmpTrackCount++];
				goto getString_9;
			}
		}

		/// <summary>
		/// Scans forward for the first character in its class and leaves runtextpos on it; if there
		/// is none, runtextpos ends at runtextend, and an empty range returns false without moving.
		/// </summary>
		protected override bool FindFirstChar() {
			int pos = runtextpos;
			string tmpstr = runtext;
			int tmppos;
			if ((tmppos = runtextend - pos) > 0) {
				do {
					tmppos--;
					if (CharInClass(Char.ToLower(tmpstr[pos++],CultureInfo.CurrentCulture), "\0\x0003\0\0\n\x000b")) {
						pos--;
						runtextpos = pos;
						return true;
					}
				}
				while (tmppos > 0);
				runtextpos = pos;
				return false;
			}
			return false;
		}

		protected override void InitTrackCount() {
			runtrackcount = 12;
		}

	}
	internal class BetFactory : RegexRunnerFactory {
		protected override RegexRunner CreateInstance() {
			return new BetRunner();
		}

	}
	public class Bet:Regex {

		public Bet() {
#pragma warning disable 429
			pattern = "(.+?)\\s*\\:\\s+bets\\s+.([,.\\d]+)";
			roptions = System.Text.RegularExpressions.RegexOptions.IgnoreCase
			| System.Text.RegularExpressions.RegexOptions.Compiled
			;
			factory = new BetFactory();
			capsize = 3;
			InitializeReferences();
#pragma warning restore 429
		}
	}
}
