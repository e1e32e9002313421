/*
 * Recognises dealer lines that announce a player action, with one Regex subclass per action. Each
 * constructor stores a pattern, case-insensitive options, two capture slots and a runner factory.
 * For Fold, Check and ShowdownMuckHand the factory builds a hand-written RegexRunner. Its
 * FindFirstChar jumps to a likely "dea" start. Its Go then walks a step machine that matches the
 * dealer prefix, lazily captures the text before the action word as group 1, and records group 0
 * on success. Undo information goes onto the inherited track and stack arrays, and backtracking
 * pops coded entries newest first.
 */
namespace Alvazo.UserActionPatterns
{
	using System;
	using System.Globalization;
	using System.Text.RegularExpressions;
	
	/// <summary>
	/// Matches a dealer prefix followed by either a posting phrase or a make-up phrase, with the
	/// name-like text between them in group 1; its runner comes from PostBigBlindFactory.
	/// </summary>
	public class PostBigBlind : Regex
	{
	
		public   PostBigBlind() {
			pattern = "[dD]ea[lI\\|]er[:;]\\s*(.*?)\\s*(?:[pP][oc]sts\\s*[B8][B8]|makes\\s*up\\s*for\\s*missed\\s*[B8][B8])";
			roptions = RegexOptions.IgnoreCase | RegexOptions.Compiled;
			factory = new PostBigBlindFactory();
			// Two slots: group 0 for the whole match and group 1 for the lazy body, the only
			// indexes the runners pass to Capture.
			capsize = 2;
			InitializeReferences();
		}
	}
	
	/// <summary>
	/// Runs the Fold pattern step by step on the runtext, runtrack and runstack fields inherited
	/// from RegexRunner, working on local copies that are written back before EnsureStorage and
	/// re-read after it.
	/// </summary>
	internal class FoldRunner : RegexRunner
	{
		/// <summary>
		/// Each value is one stage of the match; Backtrack pops the newest track entry, whose code
		/// decides which stage resumes and at what position.
		/// </summary>
		private enum Step { Start, Body, Capture, Verb, Ending, Backtrack, Done }
	
		protected override void Go() {
	
			string text = runtext;
			int end = runtextend;
			int pos = runtextpos;
			int[] track = runtrack;
			int trackPos = runtrackpos;
			int[] stack = runstack;
			int stackPos = runstackpos;
			int count;
			int start;
			Step step = Step.Start;

			// Bottom entries: code 0 with the start position, reached only when every alternative
			// is spent, then code 1 paired with pushing the start onto the stack, which Ending
			// later pops as group 0's start.
			track[--trackPos] = pos;
			track[--trackPos] = 0;
			stack[--stackPos] = pos;
			track[--trackPos] = 1;

			while (true) {
				switch (step) {
					case Step.Start:
						// With only the two bottom entries on the track, a prefix failure here
						// ends the attempt at this position.
						if (!MatchDealerPrefix(text, ref pos, end)) {
							step = Step.Backtrack;
							break;
						}
						// Unbounded whitespace run; PushGreedy leaves a give-back point so a later
						// failure can retry the body one whitespace character earlier.
						count = SkipSpaces(text, ref pos, end - pos);
						PushGreedy(track, ref trackPos, count, pos, 2);
						step = Step.Body;
						break;

					case Step.Body:
						// Group 1 starts empty, which makes it lazy: if text remains, a code 3
						// entry lets backtracking grow it one character at a time. For example,
						// with pos 10 and end 15 the entry holds count 4 and position 10, and the
						// first retry consumes text[10], resumes at 11 and pushes count 3.
						stack[--stackPos] = pos;
						track[--trackPos] = 1;
						if ((count = end - pos) > 0) {
							track[--trackPos] = count - 1;
							track[--trackPos] = pos;
							track[--trackPos] = 3;
						}
						step = Step.Capture;
						break;

					case Step.Capture:
						// The code 4 entry keeps the start so backtracking can Uncapture group 1
						// and put the start back on the stack.
						start = stack[stackPos++];
						Capture(1, start, pos);
						track[--trackPos] = start;
						track[--trackPos] = 4;
						// Limit min(1, remaining) makes this an optional single whitespace
						// character and keeps the index inside the text at the end.
						count = SkipSpaces(text, ref pos, Math.Min(1, end - pos));
						PushGreedy(track, ref trackPos, count, pos, 5);
						step = Step.Verb;
						break;

					case Step.Verb:
						// pos moves past each character it tests even on failure; this is harmless
						// because Backtrack resumes from a recorded position.
						if (pos >= end || Lower(text[pos++]) != 'f' || pos >= end
							|| !CharInClass(Lower(text[pos++]), "\0\u0006\001cdop")) {
							step = Step.Backtrack;
							break;
						}
						count = SkipSpaces(text, ref pos, Math.Min(1, end - pos));
						PushGreedy(track, ref trackPos, count, pos, 6);
						step = Step.Ending;
						break;

					case Step.Ending:
						// One character from the class, then "ds"; on success group 0 runs from
						// the start popped off the stack to the new pos.
						if (pos >= end || !CharInClass(Lower(text[pos++]), "\0\u0006\0ijlm|}")
							|| end - pos < 2 || Lower(text[pos]) != 'd' || Lower(text[pos + 1]) != 's') {
							step = Step.Backtrack;
							break;
						}
						pos += 2;
						start = stack[stackPos++];
						Capture(0, start, pos);
						track[--trackPos] = start;
						track[--trackPos] = 4;
						step = Step.Done;
						break;

					case Step.Done:
						// Success and exhaustion both end here; only the success path has recorded
						// group 0, because exhausting the track first undoes every capture through
						// code 4 entries.
						runtextpos = pos;
						return;

					case Step.Backtrack:
						// EnsureStorage may replace the arrays, so the positions are synced to the
						// fields before the call and both arrays and positions are reloaded after
						// it.
						runtrackpos = trackPos;
						runstackpos = stackPos;
						EnsureStorage();
						trackPos = runtrackpos;
						stackPos = runstackpos;
						track = runtrack;
						stack = runstack;
						switch (track[trackPos++]) {
							// Drops the stack entry pushed together with this code.
							case 1:
								stackPos++;
								break;
							case 2:
								pos = BacktrackGreedy(track, ref trackPos, 2);
								step = Step.Body;
								break;
							// Grows the lazy body by one character; a newline is refused by
							// falling through to the next pop, so group 1 never spans a line
							// break.
							case 3:
								pos = track[trackPos++];
								count = track[trackPos++];
								if (Lower(text[pos++]) == '\n') {
									break;
								}
								if (count > 0) {
									track[--trackPos] = count - 1;
									track[--trackPos] = pos;
									track[--trackPos] = 3;
								}
								step = Step.Capture;
								break;
							// Undoes the newest capture and restores its start to the stack for
							// the earlier step to use again.
							case 4:
								stack[--stackPos] = track[trackPos++];
								Uncapture();
								break;
							case 5:
								pos = BacktrackGreedy(track, ref trackPos, 5);
								step = Step.Verb;
								break;
							case 6:
								pos = BacktrackGreedy(track, ref trackPos, 6);
								step = Step.Ending;
								break;
							// Code 0: restores the start position and stops with no match.
							default:
								pos = track[trackPos++];
								step = Step.Done;
								break;
						}
						break;
				}
			}
		}
	
		/// <summary>
		/// Finds the next candidate start by testing the third character of "dea" first. For
		/// example, in "xxdea" starting at 0 it checks index 2 ('d'), jumps 2 to index 4 ('a'),
		/// confirms 'e' and 'd' before it, and sets runtextpos to 2.
		/// </summary>
		protected override bool FindFirstChar() {
	
			string text = runtext;
			int end = runtextend;
			int pos = runtextpos + 2;
			while (pos < end) {
				char ch = Lower(text[pos]);
				if (ch != 'a') {
					// If the character here is not 'a', a "dea" ending one or two places later
					// would need it to be 'e' or 'd', so 'e' steps 1, 'd' steps 2 and anything
					// else jumps 3 without missing a start.
					pos += SkipDistance(ch);
					continue;
				}
				// An 'a' without "de" before it only rules out this position, so the scan moves
				// one character.
				if (Lower(text[pos - 1]) != 'e' || Lower(text[pos - 2]) != 'd') {
					pos += 1;
					continue;
				}
				runtextpos = pos - 2;
				return true;
			}
			// Parking runtextpos at the end tells the caller that no further candidate exists.
			runtextpos = runtextend;
			return false;
		}
	
		protected override void InitTrackCount() {
	
			// Track sizing hint; Check and ShowdownMuckHand each add one optional-space step and
			// raise this by one.
			runtrackcount = 9;
		}

		/// <summary>
		/// Every comparison is against lowercase letters, so uppercase input matches after this
		/// culture-aware lowering.
		/// </summary>
		private static char Lower(char ch) {
			return char.ToLower(ch, CultureInfo.CurrentCulture);
		}

		private static int SkipDistance(char ch) {
			switch (ch) {
				case 'd':
					return 2;
				case 'e':
					return 1;
				default:
					return 3;
			}
		}

		/// <summary>
		/// Checks "dea", one class character, "er", then one separator class character. pos may be
		/// left partway on failure; the caller then backtracks to a recorded position.
		/// </summary>
		private static bool MatchDealerPrefix(string text, ref int pos, int end) {
			if (end - pos < 3 || Lower(text[pos]) != 'd' || Lower(text[pos + 1]) != 'e' || Lower(text[pos + 2]) != 'a') {
				return false;
			}
			pos += 3;
			if (pos >= end || !CharInClass(Lower(text[pos++]), "\0\u0006\0ijlm|}")
				|| end - pos < 2 || Lower(text[pos]) != 'e' || Lower(text[pos + 1]) != 'r') {
				return false;
			}
			pos += 2;
			return pos < end && CharInClass(Lower(text[pos++]), "\0\u0002\0:<");
		}

		/// <summary>
		/// Counts matching characters up to limit, which also bounds the index: Go passes end - pos
		/// for an unbounded run and min(1, end - pos) for an optional one.
		/// </summary>
		private static int SkipSpaces(string text, ref int pos, int limit) {
			int count = 0;
			while (count < limit && CharInClass(Lower(text[pos]), "\0\0\u0001d")) {
				pos++;
				count++;
			}
			return count;
		}

		/// <summary>
		/// Records nothing for an empty run; otherwise it stores count - 1 and pos - 1 so each
		/// retry gives back one character. With 3 characters ending at 8, the entry is (2, 7), and
		/// its retry pushes (1, 6).
		/// </summary>
		private static void PushGreedy(int[] track, ref int trackPos, int count, int pos, int code) {
			if (count > 0) {
				track[--trackPos] = count - 1;
				track[--trackPos] = pos - 1;
				track[--trackPos] = code;
			}
		}

		/// <summary>
		/// The caller has already popped the code; this pops position then count, re-pushes a
		/// shorter entry while count is positive, and returns the position at which to resume.
		/// </summary>
		private static int BacktrackGreedy(int[] track, ref int trackPos, int code) {
			int pos = track[trackPos++];
			int count = track[trackPos++];
			if (count > 0) {
				track[--trackPos] = count - 1;
				track[--trackPos] = pos - 1;
				track[--trackPos] = code;
			}
			return pos;
		}
	}
	
	/// <summary>
	/// Creates FoldRunner instances for Fold.
	/// </summary>
	internal class FoldFactory : RegexRunnerFactory
	{
	
		protected override RegexRunner CreateInstance() {
	
			return new FoldRunner();
		}
	}
	
	public class Fold : Regex {
		public   Fold() {
	
			// Group 1 is the lazy text between the dealer prefix and the fold word; each \s?
			// allows at most one whitespace character.
			pattern = "[dD]ea[lI\\|]er[:;]\\s*(.*?)\\s?[fF][oO0c]\\s?[lI|]ds";
			roptions = RegexOptions.IgnoreCase | RegexOptions.Compiled;
			factory = new FoldFactory();
			capsize = 2;
			InitializeReferences();
		}
	}
	
	/// <summary>
	/// Same machine as FoldRunner, with the action word split into "ch", "ec" and a final class
	/// character plus 's', each separated by an optional whitespace character.
	/// </summary>
	internal class CheckRunner : RegexRunner
	{
		private enum Step { Start, Body, Capture, Ch, Ec, Ending, Backtrack, Done }
	
		protected override void Go() {
	
			string text = runtext;
			int end = runtextend;
			int pos = runtextpos;
			int[] track = runtrack;
			int trackPos = runtrackpos;
			int[] stack = runstack;
			int stackPos = runstackpos;
			int count;
			int start;
			Step step = Step.Start;

			track[--trackPos] = pos;
			track[--trackPos] = 0;
			stack[--stackPos] = pos;
			track[--trackPos] = 1;

			while (true) {
				switch (step) {
					case Step.Start:
						if (!MatchDealerPrefix(text, ref pos, end)) {
							step = Step.Backtrack;
							break;
						}
						count = SkipSpaces(text, ref pos, end - pos);
						PushGreedy(track, ref trackPos, count, pos, 2);
						step = Step.Body;
						break;

					case Step.Body:
						stack[--stackPos] = pos;
						track[--trackPos] = 1;
						if ((count = end - pos) > 0) {
							track[--trackPos] = count - 1;
							track[--trackPos] = pos;
							track[--trackPos] = 3;
						}
						step = Step.Capture;
						break;

					case Step.Capture:
						start = stack[stackPos++];
						Capture(1, start, pos);
						track[--trackPos] = start;
						track[--trackPos] = 4;
						count = SkipSpaces(text, ref pos, Math.Min(1, end - pos));
						PushGreedy(track, ref trackPos, count, pos, 5);
						step = Step.Ch;
						break;

					case Step.Ch:
						// Needs two characters left before indexing pos + 1; on failure Backtrack
						// may retry with one fewer whitespace character before "ch".
						if (end - pos < 2 || Lower(text[pos]) != 'c' || Lower(text[pos + 1]) != 'h') {
							step = Step.Backtrack;
							break;
						}
						pos += 2;
						count = SkipSpaces(text, ref pos, Math.Min(1, end - pos));
						PushGreedy(track, ref trackPos, count, pos, 6);
						step = Step.Ec;
						break;

					case Step.Ec:
						if (end - pos < 2 || Lower(text[pos]) != 'e' || Lower(text[pos + 1]) != 'c') {
							step = Step.Backtrack;
							break;
						}
						pos += 2;
						// Code 7 gives back the optional space after "ec", which is one more
						// give-back point than Fold has.
						count = SkipSpaces(text, ref pos, Math.Min(1, end - pos));
						PushGreedy(track, ref trackPos, count, pos, 7);
						step = Step.Ending;
						break;

					case Step.Ending:
						// Last character must be 's'; group 0 then closes at pos, which is already
						// past it.
						if (pos >= end || !CharInClass(Lower(text[pos++]), "\0\u0004\0hikl")
							|| pos >= end || Lower(text[pos++]) != 's') {
							step = Step.Backtrack;
							break;
						}
						start = stack[stackPos++];
						Capture(0, start, pos);
						track[--trackPos] = start;
						track[--trackPos] = 4;
						step = Step.Done;
						break;

					case Step.Done:
						runtextpos = pos;
						return;

					case Step.Backtrack:
						runtrackpos = trackPos;
						runstackpos = stackPos;
						EnsureStorage();
						trackPos = runtrackpos;
						stackPos = runstackpos;
						track = runtrack;
						stack = runstack;
						switch (track[trackPos++]) {
							case 1:
								stackPos++;
								break;
							case 2:
								pos = BacktrackGreedy(track, ref trackPos, 2);
								step = Step.Body;
								break;
							case 3:
								pos = track[trackPos++];
								count = track[trackPos++];
								if (Lower(text[pos++]) == '\n') {
									break;
								}
								if (count > 0) {
									track[--trackPos] = count - 1;
									track[--trackPos] = pos;
									track[--trackPos] = 3;
								}
								step = Step.Capture;
								break;
							case 4:
								stack[--stackPos] = track[trackPos++];
								Uncapture();
								break;
							case 5:
								pos = BacktrackGreedy(track, ref trackPos, 5);
								step = Step.Ch;
								break;
							case 6:
								pos = BacktrackGreedy(track, ref trackPos, 6);
								step = Step.Ec;
								break;
							// Retries Ending without the optional space that follows "ec".
							case 7:
								pos = BacktrackGreedy(track, ref trackPos, 7);
								step = Step.Ending;
								break;
							default:
								pos = track[trackPos++];
								step = Step.Done;
								break;
						}
						break;
				}
			}
		}
	
		/// <summary>
		/// Same skip scan as FoldRunner's, since all patterns share the "dea" start.
		/// </summary>
		protected override bool FindFirstChar() {
	
			string text = runtext;
			int end = runtextend;
			int pos = runtextpos + 2;
			while (pos < end) {
				char ch = Lower(text[pos]);
				if (ch != 'a') {
					pos += SkipDistance(ch);
					continue;
				}
				if (Lower(text[pos - 1]) != 'e' || Lower(text[pos - 2]) != 'd') {
					pos += 1;
					continue;
				}
				runtextpos = pos - 2;
				return true;
			}
			runtextpos = runtextend;
			return false;
		}
	
		protected override void InitTrackCount() {
	
			// One more than Fold for the extra optional-space step.
			runtrackcount = 10;
		}

		private static char Lower(char ch) {
			return char.ToLower(ch, CultureInfo.CurrentCulture);
		}

		private static int SkipDistance(char ch) {
			switch (ch) {
				case 'd':
					return 2;
				case 'e':
					return 1;
				default:
					return 3;
			}
		}

		private static bool MatchDealerPrefix(string text, ref int pos, int end) {
			if (end - pos < 3 || Lower(text[pos]) != 'd' || Lower(text[pos + 1]) != 'e' || Lower(text[pos + 2]) != 'a') {
				return false;
			}
			pos += 3;
			if (pos >= end || !CharInClass(Lower(text[pos++]), "\0\u0006\0ijlm|}")
				|| end - pos < 2 || Lower(text[pos]) != 'e' || Lower(text[pos + 1]) != 'r') {
				return false;
			}
			pos += 2;
			return pos < end && CharInClass(Lower(text[pos++]), "\0\u0002\0:<");
		}

		private static int SkipSpaces(string text, ref int pos, int limit) {
			int count = 0;
			while (count < limit && CharInClass(Lower(text[pos]), "\0\0\u0001d")) {
				pos++;
				count++;
			}
			return count;
		}

		private static void PushGreedy(int[] track, ref int trackPos, int count, int pos, int code) {
			if (count > 0) {
				track[--trackPos] = count - 1;
				track[--trackPos] = pos - 1;
				track[--trackPos] = code;
			}
		}

		private static int BacktrackGreedy(int[] track, ref int trackPos, int code) {
			int pos = track[trackPos++];
			int count = track[trackPos++];
			if (count > 0) {
				track[--trackPos] = count - 1;
				track[--trackPos] = pos - 1;
				track[--trackPos] = code;
			}
			return pos;
		}
	}
	
	/// <summary>
	/// Creates CheckRunner instances for Check.
	/// </summary>
	internal class CheckFactory : RegexRunnerFactory
	{
	
		protected override RegexRunner CreateInstance() {
	
			return new CheckRunner();
		}
	}
	
	public class Check : Regex {
		public   Check() {
	
			pattern = "[dD]ea[lI\\|]er[:;]\\s*(.*?)\\s?[cC]h\\s?e[c]\\s?[hk]s";
			roptions = RegexOptions.IgnoreCase | RegexOptions.Compiled;
			factory = new CheckFactory();
			capsize = 2;
			InitializeReferences();
		}
	}
	
	/// <summary>
	/// Same machine again, with the action word split into "mu", 'c', a class character and "ed",
	/// with optional whitespace allowed between each part.
	/// </summary>
	internal class ShowdownMuckHandRunner : RegexRunner
	{
		private enum Step { Start, Body, Capture, Mu, C, Kh, Ending, Backtrack, Done }
	
		protected override void Go() {
	
			string text = runtext;
			int end = runtextend;
			int pos = runtextpos;
			int[] track = runtrack;
			int trackPos = runtrackpos;
			int[] stack = runstack;
			int stackPos = runstackpos;
			int count;
			int start;
			Step step = Step.Start;

			track[--trackPos] = pos;
			track[--trackPos] = 0;
			stack[--stackPos] = pos;
			track[--trackPos] = 1;

			while (true) {
				switch (step) {
					case Step.Start:
						if (!MatchDealerPrefix(text, ref pos, end)) {
							step = Step.Backtrack;
							break;
						}
						count = SkipSpaces(text, ref pos, end - pos);
						PushGreedy(track, ref trackPos, count, pos, 2);
						step = Step.Body;
						break;

					case Step.Body:
						stack[--stackPos] = pos;
						track[--trackPos] = 1;
						if ((count = end - pos) > 0) {
							track[--trackPos] = count - 1;
							track[--trackPos] = pos;
							track[--trackPos] = 3;
						}
						step = Step.Capture;
						break;

					case Step.Capture:
						start = stack[stackPos++];
						Capture(1, start, pos);
						track[--trackPos] = start;
						track[--trackPos] = 4;
						count = SkipSpaces(text, ref pos, Math.Min(1, end - pos));
						PushGreedy(track, ref trackPos, count, pos, 5);
						step = Step.Mu;
						break;

					case Step.Mu:
						if (end - pos < 2 || Lower(text[pos]) != 'm' || Lower(text[pos + 1]) != 'u') {
							step = Step.Backtrack;
							break;
						}
						pos += 2;
						count = SkipSpaces(text, ref pos, Math.Min(1, end - pos));
						PushGreedy(track, ref trackPos, count, pos, 6);
						step = Step.C;
						break;

					case Step.C:
						// A single literal 'c', tested with a bounds check because no length check
						// precedes it.
						if (pos >= end || Lower(text[pos++]) != 'c') {
							step = Step.Backtrack;
							break;
						}
						count = SkipSpaces(text, ref pos, Math.Min(1, end - pos));
						PushGreedy(track, ref trackPos, count, pos, 7);
						step = Step.Kh;
						break;

					case Step.Kh:
						// Tested through CharInClass rather than a literal comparison; code 8 then
						// records the optional space before "ed".
						if (pos >= end || !CharInClass(Lower(text[pos++]), "\0\u0004\0hikl")) {
							step = Step.Backtrack;
							break;
						}
						count = SkipSpaces(text, ref pos, Math.Min(1, end - pos));
						PushGreedy(track, ref trackPos, count, pos, 8);
						step = Step.Ending;
						break;

					case Step.Ending:
						// "ed" closes the match; group 0 spans from the stack's start to the
						// character after 'd'.
						if (end - pos < 2 || Lower(text[pos]) != 'e' || Lower(text[pos + 1]) != 'd') {
							step = Step.Backtrack;
							break;
						}
						pos += 2;
						start = stack[stackPos++];
						Capture(0, start, pos);
						track[--trackPos] = start;
						track[--trackPos] = 4;
						step = Step.Done;
						break;

					case Step.Done:
						runtextpos = pos;
						return;

					case Step.Backtrack:
						runtrackpos = trackPos;
						runstackpos = stackPos;
						EnsureStorage();
						trackPos = runtrackpos;
						stackPos = runstackpos;
						track = runtrack;
						stack = runstack;
						switch (track[trackPos++]) {
							case 1:
								stackPos++;
								break;
							case 2:
								pos = BacktrackGreedy(track, ref trackPos, 2);
								step = Step.Body;
								break;
							case 3:
								pos = track[trackPos++];
								count = track[trackPos++];
								if (Lower(text[pos++]) == '\n') {
									break;
								}
								if (count > 0) {
									track[--trackPos] = count - 1;
									track[--trackPos] = pos;
									track[--trackPos] = 3;
								}
								step = Step.Capture;
								break;
							case 4:
								stack[--stackPos] = track[trackPos++];
								Uncapture();
								break;
							case 5:
								pos = BacktrackGreedy(track, ref trackPos, 5);
								step = Step.Mu;
								break;
							case 6:
								pos = BacktrackGreedy(track, ref trackPos, 6);
								step = Step.C;
								break;
							case 7:
								pos = BacktrackGreedy(track, ref trackPos, 7);
								step = Step.Kh;
								break;
							// Retries "ed" one character earlier, without the optional space.
							case 8:
								pos = BacktrackGreedy(track, ref trackPos, 8);
								step = Step.Ending;
								break;
							default:
								pos = track[trackPos++];
								step = Step.Done;
								break;
						}
						break;
				}
			}
		}
	
		protected override bool FindFirstChar() {
	
			string text = runtext;
			int end = runtextend;
			int pos = runtextpos + 2;
			while (pos < end) {
				char ch = Lower(text[pos]);
				if (ch != 'a') {
					pos += SkipDistance(ch);
					continue;
				}
				if (Lower(text[pos - 1]) != 'e' || Lower(text[pos - 2]) != 'd') {
					pos += 1;
					continue;
				}
				runtextpos = pos - 2;
				return true;
			}
			runtextpos = runtextend;
			return false;
		}
	
		protected override void InitTrackCount() {
	
			// Four optional-space steps after the body give this runner the largest count of the
			// three.
			runtrackcount = 11;
		}

		private static char Lower(char ch) {
			return char.ToLower(ch, CultureInfo.CurrentCulture);
		}

		private static int SkipDistance(char ch) {
			switch (ch) {
				case 'd':
					return 2;
				case 'e':
					return 1;
				default:
					return 3;
			}
		}

		private static bool MatchDealerPrefix(string text, ref int pos, int end) {
			if (end - pos < 3 || Lower(text[pos]) != 'd' || Lower(text[pos + 1]) != 'e' || Lower(text[pos + 2]) != 'a') {
				return false;
			}
			pos += 3;
			if (pos >= end || !CharInClass(Lower(text[pos++]), "\0\u0006\0ijlm|}")
				|| end - pos < 2 || Lower(text[pos]) != 'e' || Lower(text[pos + 1]) != 'r') {
				return false;
			}
			pos += 2;
			return pos < end && CharInClass(Lower(text[pos++]), "\0\u0002\0:<");
		}

		private static int SkipSpaces(string text, ref int pos, int limit) {
			int count = 0;
			while (count < limit && CharInClass(Lower(text[pos]), "\0\0\u0001d")) {
				pos++;
				count++;
			}
			return count;
		}

		private static void PushGreedy(int[] track, ref int trackPos, int count, int pos, int code) {
			if (count > 0) {
				track[--trackPos] = count - 1;
				track[--trackPos] = pos - 1;
				track[--trackPos] = code;
			}
		}

		private static int BacktrackGreedy(int[] track, ref int trackPos, int code) {
			int pos = track[trackPos++];
			int count = track[trackPos++];
			if (count > 0) {
				track[--trackPos] = count - 1;
				track[--trackPos] = pos - 1;
				track[--trackPos] = code;
			}
			return pos;
		}
	}
	
	/// <summary>
	/// Creates ShowdownMuckHandRunner instances for ShowdownMuckHand.
	/// </summary>
	internal class ShowdownMuckHandFactory : RegexRunnerFactory
	{
	
		protected override RegexRunner CreateInstance() {
	
			return new ShowdownMuckHandRunner();
		}
	}
	
	public class ShowdownMuckHand : Regex {
		public   ShowdownMuckHand() {
	
			// Group 1 holds the text before the muck word, which may contain a single whitespace
			// character between any of its parts.
			pattern = "[dD]ea[lI\\|]er[:;]\\s*(.*?)\\s?[mM]u\\s?c\\s?[kh]\\s?ed";
			roptions = RegexOptions.IgnoreCase | RegexOptions.Compiled;
			factory = new ShowdownMuckHandFactory();
			capsize = 2;
			InitializeReferences();
		}
	}
}
