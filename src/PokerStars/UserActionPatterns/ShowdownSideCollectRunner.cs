/*
 * Matches a ShowdownSideCollect line with hand-written backtracking; the ShowdownSideCollect
 * constructor installs the factory that returns this runner. After FindFirstChar picks a start, Go
 * captures the line as group 1. MatchFrom then needs the word collected, an optional currency
 * character, an amount as group 2, and the words from, side and pot. Backtrack pops runtrack in
 * reverse push order, so a failure at the trailing words first shortens the amount, then drops the
 * currency, and only then shortens the name. Runstack holds the start positions of groups that are
 * not yet captured.
 */
using System;

using System.Globalization;
using System.Text.RegularExpressions;

namespace PokerStars.UserActionPatterns
{
	internal class ShowdownSideCollectFactory : RegexRunnerFactory
	{
		protected override RegexRunner CreateInstance(){ return new ShowdownSideCollectRunner();}
	}

	internal class ShowdownSideCollectRunner : RegexRunner {
		private const string SpaceClass = "\0\0\u0001d";
		private const string CurrencyClass = "\0\u0004\0$%\u20AC\u20AD";
		private const string AmountClass = "\0\u0004\u0001,-./\t";
		private const string FirstCharClass = "\0\u0003\u0001\0\n\u000Bd";

		private const int TrackStop = 0;
		private const int TrackPopStack = 1;
		private const int TrackName = 2;
		private const int TrackUncapture = 3;
		private const int TrackCurrency = 4;
		private const int TrackAmount = 5;

		private const int StepStop = 0;
		private const int StepAfterName = 1;
		private const int StepAfterCurrency = 2;
		private const int StepAfterAmount = 3;

		protected override void Go() {
			int start = runtextpos;
			PushTrack(start);
			// This entry is popped last; its default case in Backtrack resets runtextpos to start
			// and returns StepStop.
			PushTrack(TrackStop);
			PushStack(start);
			// Group 1 pops the later of these two starts, and group 0 pops the earlier one.
			PushTrack(TrackPopStack);
			PushStack(start);
			PushTrack(TrackPopStack);
			// Example: if the name run took 30 characters, backtracking retries the name at 29, 28
			// and so on, so group 1 is the longest prefix the rest accepts.
			MatchGreedy(null, int.MaxValue, TrackName);
			int step = StepAfterName;
			while (step != StepStop) {
				if (MatchFrom(step))
					return;
				step = Backtrack();
			}
		}

		private bool MatchFrom(int step) {
			if (step == StepAfterName) {
				CaptureFromStack(1);
				if (!MatchWord("collected") || !MatchSpace())
					return false;
				// Zero or one currency character; giving it back retries StepAfterCurrency with
				// that character as the amount's start.
				MatchGreedy(CurrencyClass, 1, TrackCurrency);
				step = StepAfterCurrency;
			}
			if (step == StepAfterCurrency) {
				PushStack(runtextpos);
				PushTrack(TrackPopStack);
				if (runtextend - runtextpos < 1 || !CharMatches(runtext[runtextpos++], AmountClass))
					return false;
				MatchGreedy(AmountClass, int.MaxValue, TrackAmount);
			}
			// StepAfterAmount resumes here with the amount one character shorter, so the trailing
			// words are checked again.
			CaptureFromStack(2);
			if (!MatchWord("from") || !MatchWord("side") || !MatchWord("pot"))
				return false;
			CaptureFromStack(0);
			return true;
		}

		/// <summary>
		/// TrackPopStack drops a pushed start, and TrackUncapture restores a start and undoes the
		/// latest capture; greedy codes give back one character and return their step.
		/// </summary>
		private int Backtrack() {
			while (true) {
				EnsureStorage();
				switch (runtrack[runtrackpos++]) {
					case TrackPopStack:
						runstackpos++;
						break;

					case TrackUncapture:
						runstack[--runstackpos] = runtrack[runtrackpos++];
						Uncapture();
						break;

					case TrackName:
						GiveBack(TrackName);
						return StepAfterName;

					case TrackCurrency:
						GiveBack(TrackCurrency);
						return StepAfterCurrency;

					case TrackAmount:
						GiveBack(TrackAmount);
						return StepAfterAmount;

					default:
						runtextpos = runtrack[runtrackpos++];
						return StepStop;
				}
			}
		}

		/// <summary>
		/// Example: count 3 at position 12 sets runtextpos to 12 and re-pushes count 2 at position
		/// 11.
		/// </summary>
		private void GiveBack(int trackCode) {
			runtextpos = runtrack[runtrackpos++];
			int count = runtrack[runtrackpos++];
			if (count > 0) {
				PushTrack(count - 1);
				PushTrack(runtextpos - 1);
				PushTrack(trackCode);
			}
		}

		private void MatchGreedy(string charClass, int max, int trackCode) {
			int limit = Math.Min(runtextend - runtextpos, max);
			int matched = 0;
			// A null class accepts every character except '\n'.
			while (matched < limit && CharMatches(runtext[runtextpos + matched], charClass))
				matched++;
			runtextpos += matched;
			if (matched > 0) {
				PushTrack(matched - 1);
				PushTrack(runtextpos - 1);
				PushTrack(trackCode);
			}
		}

		private bool MatchSpace() {
			return runtextpos < runtextend && CharMatches(runtext[runtextpos++], SpaceClass);
		}

		/// <summary>
		/// The word follows one SpaceClass character and is compared after the text is lowered
		/// under the current culture.
		/// </summary>
		private bool MatchWord(string word) {
			if (!MatchSpace() || word.Length > runtextend - runtextpos)
				return false;
			for (int index = 0; index < word.Length; index++) {
				if (Char.ToLower(runtext[runtextpos + index], CultureInfo.CurrentCulture) != word[index])
					return false;
			}
			runtextpos += word.Length;
			return true;
		}

		private void CaptureFromStack(int group) {
			int start = runstack[runstackpos++];
			Capture(group, start, runtextpos);
			// TrackUncapture later puts this start back on runstack.
			PushTrack(start);
			PushTrack(TrackUncapture);
		}

		private void PushTrack(int value) {
			runtrack[--runtrackpos] = value;
		}

		private void PushStack(int value) {
			runstack[--runstackpos] = value;
		}

		private static bool CharMatches(char ch, string charClass) {
			char lower = Char.ToLower(ch, CultureInfo.CurrentCulture);
			return charClass == null ? lower != '\n' : CharInClass(lower, charClass);
		}

		/// <summary>
		/// When no character is found, runtextpos is left at runtextend.
		/// </summary>
		protected override bool FindFirstChar() {
			int runtextpos = base.runtextpos;
			string runtext = base.runtext;
			int remaining = runtextend - runtextpos;
			if (remaining > 0) {
				bool result;
				while (true) {
					remaining--;
					if (RegexRunner.CharInClass(Char.ToLower(runtext[runtextpos++], CultureInfo.CurrentCulture), FirstCharClass)) {
						runtextpos--;
						result = true;
						break;
					}
					if (remaining <= 0) {
						result = false;
						break;
					}
				}
				base.runtextpos = runtextpos;
				return result;
			}
			return false;
		}

		/// <summary>
		/// The base runner sizes its backtracking arrays from this value; EnsureStorage grows them
		/// as needed.
		/// </summary>
		protected override void InitTrackCount() {
			runtrackcount = 10;
		}
	}
}
