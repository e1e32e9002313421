namespace VelvaTix.OtherPatterns {
	using System;
	using System.Globalization;
	using System.Text.RegularExpressions;

	internal class HandInfoFactory161 : RegexRunnerFactory {
		protected override RegexRunner CreateInstance() { return new HandInfoRunner161(); }
	}

	public class HandInfo : Regex {
		
		public HandInfo() {
			pattern = "((?:Tiger\\sGaming|BetOnline\\sPoker|Action\\sPoker|Full\\sFlush\\sPoker|SportsBetting\\.ag\\sPoker|5Dimes\\sOpen\\sWaters|Poker\\sHost|PayNoRake|Bettor\\sPoker\\sRoom))\\sGame\\s\\#(\\d+)\\:\\s(Hold\\'em|Omaha)(?:(?:\\s(.)(?:ixed|ot|o))?\\sLimit)?\\s\\((\\u20AC|\\$)([,.\\d]+)\\/([,.\\d]+)\\)\\s\\-\\s(.*)";
			roptions = RegexOptions.IgnoreCase | RegexOptions.Compiled;
			factory = new HandInfoFactory161();
			capsize = 9;
			
			InitializeReferences();
		}
	}

	internal class HandStartMarkerRunner162 : RegexRunner {

		// room names in lower case, one entry per word; the words are separated by white space
		private static readonly String[][] RoomNames = {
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

		private static bool IsSpace(char ch) {
			return CharInClass(Char.ToLower(ch, CultureInfo.CurrentCulture), "\0\0\u0001d");
		}

		private static bool IsDigit(char ch) {
			return CharInClass(Char.ToLower(ch, CultureInfo.CurrentCulture), "\0\0\u0001\t");
		}

		// returns the position after the literal, or -1 if it does not match
		private static int MatchLiteral(String text, int pos, int end, String literal) {
			if (pos < 0 || literal.Length > end - pos) return -1;
			for (int index = 0; index < literal.Length; index++) {
				if (Char.ToLower(text[pos + index], CultureInfo.CurrentCulture) != literal[index]) return -1;
			}
			return pos + literal.Length;
		}

		// returns the position after the words and the white space between them, or -1
		private static int MatchWords(String text, int pos, int end, String[] words) {
			for (int index = 0; index < words.Length; index++) {
				if (index > 0) {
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

	internal class HandStartMarkerFactory162 : RegexRunnerFactory {
		protected override RegexRunner CreateInstance() { return new HandStartMarkerRunner162(); }
	}

	public class HandStartMarker : Regex {
		
		public HandStartMarker() {
			pattern = "(?:Tiger\\sGaming|BetOnline\\sPoker|Action\\sPoker|Full\\sFlush\\sPoker|SportsBetting\\.ag\\sPoker|5Dimes\\sOpen\\sWaters|Poker\\sHost|PayNoRake|Bettor\\sPoker\\sRoom)\\sGame\\s\\#(\\d+)\\:";
			roptions = RegexOptions.IgnoreCase | RegexOptions.Compiled;
			factory = new HandStartMarkerFactory162();
			capsize = 2;
			
			InitializeReferences();
		}
	}
}
