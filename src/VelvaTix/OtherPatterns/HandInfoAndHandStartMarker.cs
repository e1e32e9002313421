/*
 * Two regular expression classes match the header line of a poker hand history, each with a
 * hand-written runner instead of a parsed pattern. HandStartMarker matches a room name, " Game #",
 * digits and a colon, and captures the hand number. HandInfo matches the same start and goes on
 * through the game, an optional limit, the stakes and the rest of the line. Both runners use
 * HandStartMarkerRunner's static helpers and room list. The base Regex calls FindFirstChar to
 * reach a candidate position, then Go, which either records captures and moves runtextpos past the
 * match or puts runtextpos back at its start.
 */
namespace VelvaTix.OtherPatterns {
	using System;
	using System.Globalization;
	using System.Text.RegularExpressions;

	internal class HandInfoFactory : RegexRunnerFactory {
		/// <summary>
		/// Regex asks the factory for a runner when it matches, so this ties HandInfo to
		/// HandInfoRunner.
		/// </summary>
		protected override RegexRunner CreateInstance() { return new HandInfoRunner(); }
	}

	public class HandInfo : Regex {
		
		/// <summary>
		/// The pattern string is kept on the base class, and matching runs in HandInfoRunner.
		/// capsize 9 covers groups 0 through 8.
		/// </summary>
		public HandInfo() {
			pattern = "((?:Tiger\\sGaming|BetOnline\\sPoker|Action\\sPoker|Full\\sFlush\\sPoker|SportsBetting\\.ag\\sPoker|5Dimes\\sOpen\\sWaters|Poker\\sHost|PayNoRake|Bettor\\sPoker\\sRoom))\\sGame\\s\\#(\\d+)\\:\\s(Hold\\'em|Omaha)(?:(?:\\s(.)(?:ixed|ot|o))?\\sLimit)?\\s\\((\\u20AC|\\$)([,.\\d]+)\\/([,.\\d]+)\\)\\s\\-\\s(.*)";
			roptions = RegexOptions.IgnoreCase | RegexOptions.Compiled;
			factory = new HandInfoFactory();
			capsize = 9;
			
			InitializeReferences();
		}
	}

	// the room names, words and separators are HandStartMarkerRunner's
	internal class HandInfoRunner : RegexRunner {

		// the letters after the one captured in "(?:\s(.)(?:ixed|ot|o))?", in the order they are tried
		private static readonly String[] LimitEndings = { "ixed", "ot", "o" };

		private static bool IsAmount(char ch) {
			return CharInClass(Char.ToLower(ch, CultureInfo.CurrentCulture), "\0\u0004\u0001,-./\t");
		}

		// returns the position after one white space character and the literal, or -1
		private static int SpaceThen(String text, int pos, int end, String literal) {
			// A position of -1 passes straight through, so nested calls chain failures. With an
			// empty literal this consumes exactly one white space character.
			if (pos < 0 || pos >= end || !HandStartMarkerRunner.IsSpace(text[pos])) return -1;
			return HandStartMarkerRunner.MatchLiteral(text, pos + 1, end, literal);
		}

		protected override void Go() {
			String text = runtext;
			int start = runtextpos;
			int end = runtextend;
			int pos = -1;

			// The first room whose words match wins, and no later room is tried.
			foreach (String[] words in HandStartMarkerRunner.RoomNames) {
				pos = HandStartMarkerRunner.MatchWords(text, start, end, words);
				if (pos >= 0) break;
			}
			// If no room matched, pos stays -1 through the calls below, so numberStart equals
			// numberEnd and the check fails.
			int roomEnd = pos;
			pos = SpaceThen(text, SpaceThen(text, pos, end, "game"), end, "#");
			int numberStart = pos;
			while (pos >= 0 && pos < end && HandStartMarkerRunner.IsDigit(text[pos])) pos++;
			int numberEnd = pos;
			// This consumes the colon and one white space character, and gameStart lies after
			// them.
			int gameStart = SpaceThen(text, HandStartMarkerRunner.MatchLiteral(text, pos, end, ":"), end, "");
			int gameEnd = HandStartMarkerRunner.MatchLiteral(text, gameStart, end, "hold'em");
			if (gameEnd < 0) gameEnd = HandStartMarkerRunner.MatchLiteral(text, gameStart, end, "omaha");
			// Nothing before the limit has an alternative, so a failure here ends the attempt.
			if (numberEnd == numberStart || gameEnd < 0) {
				runtextpos = start;
				return;
			}

			// the optional limit: each ending with its letter, then "\sLimit" alone, then nothing
			for (int option = 0; option <= LimitEndings.Length + 1; option++) {
				int letter = gameEnd + 1;
				if (option < LimitEndings.Length) {
					pos = SpaceThen(text, gameEnd, end, "");
					// The captured letter stands for "(.)", which cannot be a newline.
					if (pos < 0 || pos >= end || text[pos] == '\n') continue;
					pos = SpaceThen(text, HandStartMarkerRunner.MatchLiteral(text, pos + 1, end, LimitEndings[option]), end, "limit");
				} else {
					letter = -1;
					// The option one past the endings matches "\sLimit" alone, and the last option
					// skips the limit entirely.
					pos = option == LimitEndings.Length ? SpaceThen(text, gameEnd, end, "limit") : gameEnd;
				}

				// Every later mismatch continues to the next limit option rather than failing
				// outright.
				pos = SpaceThen(text, pos, end, "(");
				if (pos < 0 || pos >= end) continue;
				char currency = Char.ToLower(text[pos], CultureInfo.CurrentCulture);
				if (currency != '\u20AC' && currency != '$') continue;
				// The increment skips the currency symbol, which group 5 later captures as the
				// single character before smallStart.
				int smallStart = ++pos;
				while (pos < end && IsAmount(text[pos])) pos++;
				int smallEnd = pos;
				// A missing slash gives -1, so bigStart equals bigEnd and this option is skipped.
				pos = HandStartMarkerRunner.MatchLiteral(text, pos, end, "/");
				int bigStart = pos;
				while (pos >= 0 && pos < end && IsAmount(text[pos])) pos++;
				int bigEnd = pos;
				// This requires the closing parenthesis, one white space character, a dash and one
				// more white space character.
				pos = SpaceThen(text, SpaceThen(text, HandStartMarkerRunner.MatchLiteral(text, pos, end, ")"), end, "-"), end, "");
				if (smallEnd == smallStart || bigEnd == bigStart || pos < 0) continue;

				int restStart = pos;
				while (pos < end && text[pos] != '\n') pos++;
				Capture(1, start, roomEnd);
				Capture(2, numberStart, numberEnd);
				Capture(3, gameStart, gameEnd);
				if (letter >= 0) Capture(4, letter, letter + 1);
				Capture(5, smallStart - 1, smallStart);
				Capture(6, smallStart, smallEnd);
				Capture(7, bigStart, bigEnd);
				Capture(8, restStart, pos);
				Capture(0, start, pos);
				runtextpos = pos;
				return;
			}
			runtextpos = start;
		}

		// a match begins with the first letter of a room name
		protected override bool FindFirstChar() {
			for (; runtextpos < runtextend; runtextpos++) {
				// A candidate start is a character in the same class string HandStartMarkerRunner
				// uses. When none is found, runtextpos ends at runtextend.
				if (CharInClass(Char.ToLower(runtext[runtextpos], CultureInfo.CurrentCulture), "\0\n\u000056acfgpqsu")) return true;
			}
			return false;
		}

		protected override void InitTrackCount() { runtrackcount = 4; }
	}

	internal class HandStartMarkerRunner : RegexRunner {

		// room names in lower case, one entry per word; the words are separated by white space
		internal static readonly String[][] RoomNames = {
			new String[] { "tiger", "gaming" },
			new String[] { "betonline", "poker" },
			new String[] { "action", "poker" },
			new String[] { "full", "flush", "poker" },
			new String[] { "sportsbetting.ag", "poker" },
			new String[] { "5dimes", "open", "waters" },
			new String[] { "poker", "host" },
			new String[] { "paynorake" },
			new String[] { "bettor", "poker", "room" }
		};

		internal static bool IsSpace(char ch) {
			return CharInClass(Char.ToLower(ch, CultureInfo.CurrentCulture), "\0\0\u0001d");
		}

		internal static bool IsDigit(char ch) {
			return CharInClass(Char.ToLower(ch, CultureInfo.CurrentCulture), "\0\0\u0001\t");
		}

		// returns the position after the literal, or -1 if it does not match
		internal static int MatchLiteral(String text, int pos, int end, String literal) {
			// Bounds are checked up front, so the loop never reads past end.
			if (pos < 0 || literal.Length > end - pos) return -1;
			for (int index = 0; index < literal.Length; index++) {
				if (Char.ToLower(text[pos + index], CultureInfo.CurrentCulture) != literal[index]) return -1;
			}
			return pos + literal.Length;
		}

		// returns the position after the words and the white space between them, or -1
		internal static int MatchWords(String text, int pos, int end, String[] words) {
			for (int index = 0; index < words.Length; index++) {
				if (index > 0) {
					// Exactly one white space character must sit between words, as the single "\s"
					// in the pattern requires.
					if (pos >= end || !IsSpace(text[pos])) return -1;
					pos++;
				}
				pos = MatchLiteral(text, pos, end, words[index]);
				if (pos < 0) return -1;
			}
			return pos;
		}

		protected override void Go() {
			String text = runtext;
			int start = runtextpos;
			int end = runtextend;
			int pos = -1;

			foreach (String[] words in RoomNames) {
				pos = MatchWords(text, start, end, words);
				if (pos >= 0) break;
			}
			// Each step below needs exactly one character of its kind, so there is nothing to
			// backtrack into.
			if (pos < 0 || pos >= end || !IsSpace(text[pos])) {
				runtextpos = start;
				return;
			}
			pos = MatchLiteral(text, pos + 1, end, "game");
			if (pos < 0 || pos >= end || !IsSpace(text[pos])) {
				runtextpos = start;
				return;
			}
			pos++;
			if (pos >= end || Char.ToLower(text[pos], CultureInfo.CurrentCulture) != '#') {
				runtextpos = start;
				return;
			}
			pos++;

			int numberStart = pos;
			while (pos < end && IsDigit(text[pos])) pos++;
			int numberEnd = pos;
			if (numberEnd == numberStart || pos >= end || Char.ToLower(text[pos], CultureInfo.CurrentCulture) != ':') {
				runtextpos = start;
				return;
			}
			pos++;

			// Group 1 holds only the digits, while the whole match also takes in the colon.
			Capture(1, numberStart, numberEnd);
			Capture(0, start, pos);
			runtextpos = pos;
		}

		// moves to the first position where a match can begin; false if there is none
		protected override bool FindFirstChar() {
			int pos = runtextpos;
			String text = runtext;
			int remaining = runtextend - pos;
			if (remaining > 0) {
				int found;
				while (true) {
					--remaining;
					if (!CharInClass( Char.ToLower(text[pos++], CultureInfo.CurrentCulture), "\0\n\u000056acfgpqsu")) {
						if (remaining > 0)continue;
						found = 0;
						break;
					}
					// The post-increment has already passed the matching character, so this steps
					// back to leave runtextpos on it.
					--pos;
					found = 1;
					break;
				}
				runtextpos = pos;
				return found != 0;
			}
			return false;
		}

		// set track size
		protected override void InitTrackCount() { runtrackcount = 22; }
	}

	internal class HandStartMarkerFactory : RegexRunnerFactory {
		protected override RegexRunner CreateInstance() { return new HandStartMarkerRunner(); }
	}

	public class HandStartMarker : Regex {
		
		public HandStartMarker() {
			// capsize 2 covers the whole match and the hand number group.
			pattern = "(?:Tiger\\sGaming|BetOnline\\sPoker|Action\\sPoker|Full\\sFlush\\sPoker|SportsBetting\\.ag\\sPoker|5Dimes\\sOpen\\sWaters|Poker\\sHost|PayNoRake|Bettor\\sPoker\\sRoom)\\sGame\\s\\#(\\d+)\\:";
			roptions = RegexOptions.IgnoreCase | RegexOptions.Compiled;
			factory = new HandStartMarkerFactory();
			capsize = 2;
			
			InitializeReferences();
		}
	}
}
