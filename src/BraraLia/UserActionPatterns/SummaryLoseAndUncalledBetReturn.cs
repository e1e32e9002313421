/*
 * Two case-insensitive regular expressions match lines such as "Seat 3: name showed [cards] and
 * lost with hand" and "Uncalled bet (amount) returned to name". Each one is a Regex subclass, a
 * factory and a runner that does the matching by hand. The constructor sets the pattern text,
 * options, group count and factory, and the base Regex asks the factory for a runner when it
 * matches. In the runner, FindFirstChar jumps to a place where the first literal word occurs, and
 * Go then tries a full match from there. Go shares two int arrays with the base RegexRunner: track
 * holds records that say how to undo or retry each step, and stack holds group start positions and
 * loop counters.
 */
#pragma warning disable 1591

using System;
using System.Text.RegularExpressions;

namespace BraraLia.UserActionPatterns {
	/// <summary>
	/// Summary of losing hand.
	/// </summary>
	public class SummaryLose : Regex {
	  public SummaryLose() {
	    // The pattern has five groups: seat number, a lazily matched name, an optional
	    // parenthesised part that includes its leading separator, the bracketed text after
	    // "showed", and the rest of the line after "lost with". Setting capsize to 6 counts these
	    // five plus group 0.
	    this.pattern = "Seat\\s(\\d+)\\:\\s(.*?)(\\s\\(.*\\))?\\sshowed\\s\\[(.*)\\]\\sand\\slost\\swith\\s(.*)";
	    this.roptions = RegexOptions.IgnoreCase | RegexOptions.Compiled;
	    this.factory = new SummaryLoseFactory();
	    this.capsize = 6;
	    this.InitializeReferences();
	  }
	}

	/// <summary>
	/// Each time the base Regex needs a runner it calls CreateInstance, which hands back a fresh
	/// SummaryLoseRunner.
	/// </summary>
	internal class SummaryLoseFactory : RegexRunnerFactory {
	  protected override System.Text.RegularExpressions.RegexRunner CreateInstance() {
	    return new SummaryLoseRunner();
	  }
	}

	/// <summary>
	/// Go is entered with runtextpos at the candidate start that FindFirstChar found, and it
	/// reports a match through Capture calls and the final runtextpos.
	/// </summary>
	internal class SummaryLoseRunner : RegexRunner {
	  protected override void Go() {
	    int pos;
	    string text = this.runtext;
	    int trackpos;
	    int[] track;
	    int stackpos;
	    int[] stack;
	    int count, available, end;
	    end = this.runtextend;
	    pos = this.runtextpos;
	    track = this.runtrack;
	    trackpos = this.runtrackpos;
	    stack = this.runstack;
	    stackpos = this.runstackpos;
	    // The bottom track record is code 0 with the start position beneath it. Backtrack reaches
	    // it only when every choice is used up.
	    track[--trackpos] = pos;
	    track[--trackpos] = 0;
	    // The start of group 0 goes on stack. The code-1 record pops it again if backtracking
	    // unwinds past this point.
	    stack[--stackpos] = pos;
	    track[--trackpos] = 1;
	    // IgnoreCase is applied by lowering each text character with the current culture before
	    // comparing it with the lowercase literal. The length test comes first so that text[pos +
	    // 3] stays inside the text.
	    if (4 > end - pos || Char.ToLower(text[pos], System.Globalization.CultureInfo.CurrentCulture) != 's'
		|| Char.ToLower(text[pos + 1], System.Globalization.CultureInfo.CurrentCulture) != 'e' || Char.ToLower(text[pos + 2], System.Globalization.CultureInfo.CurrentCulture)
		!= 'a' || Char.ToLower(text[pos + 3], System.Globalization.CultureInfo.CurrentCulture) != 't') {
	      goto Backtrack;
	    }
	    pos += 4;
	    // This tests the single separator character between "seat" and the number against the
	    // class passed to CharInClass.
	    if (pos >= end || !CharInClass(Char.ToLower(text[pos++], System.Globalization.CultureInfo.CurrentCulture),
		"\0\0\u0001d")) {
	      goto Backtrack;
	    }
	    stack[--stackpos] = pos;
	    track[--trackpos] = 1;
	    // Group 1 needs at least one character. That one is checked here, and the loop that
	    // follows then takes as many more as the class allows.
	    if (1 > end - pos) {
	      goto Backtrack;
	    }
	    pos++;
	    count = 1;
	    do {
	      if (!CharInClass(Char.ToLower(text[pos - count--], System.Globalization.CultureInfo.CurrentCulture), "\0\0\u0001\t")) {
		goto Backtrack;
	      }
	    }
	    while (count > 0);
	    // In this greedy run, count starts at available + 1 and drops once per matched character,
	    // so available - count is how many extra characters were taken. Example: with available 5
	    // and a stop after 2 matches, count ends at 3, so 2 were taken.
	    count = (available = end - pos) + 1;
	    while (--count > 0) {
	      if (!CharInClass(Char.ToLower(text[pos++], System.Globalization.CultureInfo.CurrentCulture), "\0\0\u0001\t")) {
		pos--;
		break;
	      }
	    }
	    // When extra characters were taken, a code-2 record saves how many more may be given back
	    // (taken minus one) and the position one character shorter. Each backtrack into it resumes
	    // at SeatEnd one character earlier, so taken 2 allows two retries.
	    if (available > count) {
	      track[--trackpos] = available - count - 1;
	      track[--trackpos] = pos - 1;
	      track[--trackpos] = 2;
	    }
	    // Both the forward path and code-2 retries arrive here. The group's start is popped and
	    // saved under code 3 so that Uncapture can undo this capture during backtracking.
	    SeatEnd:
	    ;
	    count = stack[stackpos++];
	    Capture(1, count, pos);
	    track[--trackpos] = count;
	    track[--trackpos] = 3;
	    if (pos >= end || Char.ToLower(text[pos++], System.Globalization.CultureInfo.CurrentCulture) != ':' || pos >= end ||
		!CharInClass(Char.ToLower(text[pos++], System.Globalization.CultureInfo.CurrentCulture), "\0\0\u0001d")) {
	      goto Backtrack;
	    }
	    stack[--stackpos] = pos;
	    track[--trackpos] = 1;
	    // The name group is lazy: it first matches nothing. If characters remain, a code-4 record
	    // lets each later backtrack grow the group by one character.
	    if ((count = end - pos) > 0) {
	      track[--trackpos] = count - 1;
	      track[--trackpos] = pos;
	      track[--trackpos] = 4;
	    }
	    NameEnd:
	    ;
	    count = stack[stackpos++];
	    Capture(2, count, pos);
	    track[--trackpos] = count;
	    track[--trackpos] = 3;
	    // Optional group 3 runs as a loop of at most one pass. Its previous pass start (-1) and
	    // pass count (0) go on stack, and code 5 drops both if the attempt unwinds past here.
	    stack[--stackpos] = -1;
	    stack[--stackpos] = 0;
	    track[--trackpos] = 5;
	    goto PositionLoop;
	    Position:
	    ;
	    // One pass of group 3 is a separator, then "(", then a greedy run of any characters except
	    // newline. Code-6 records give those characters back one at a time until a ")" follows.
	    stack[--stackpos] = pos;
	    track[--trackpos] = 1;
	    if (pos >= end || !CharInClass(Char.ToLower(text[pos++], System.Globalization.CultureInfo.CurrentCulture), "\0\0\u0001d") || pos >= end ||
		Char.ToLower(text[pos++], System.Globalization.CultureInfo.CurrentCulture) != '(') {
	      goto Backtrack;
	    }
	    count = (available = end - pos) + 1;
	    while (--count > 0) {
	      if (Char.ToLower(text[pos++], System.Globalization.CultureInfo.CurrentCulture) == '\n') {
		pos--;
		break;
	      }
	    }
	    if (available > count) {
	      track[--trackpos] = available - count - 1;
	      track[--trackpos] = pos - 1;
	      track[--trackpos] = 6;
	    }
	    PositionEnd:
	    ;
	    if (pos >= end || Char.ToLower(text[pos++], System.Globalization.CultureInfo.CurrentCulture) != ')') {
	      goto Backtrack;
	    }
	    count = stack[stackpos++];
	    Capture(3, count, pos);
	    track[--trackpos] = count;
	    track[--trackpos] = 3;
	    PositionLoop:
	    ;
	    // The pass count and the start of the last pass are popped here. With count 0 the pass is
	    // tried first, after pushing pos and count + 1 and a code-7 record that lets backtracking
	    // skip the pass. After one pass count is 1, so control falls through to Showed. Control
	    // also falls through when a pass matched nothing.
	    count = stack[stackpos++];
	    available = stack[stackpos++];
	    track[--trackpos] = available;
	    if (available != pos || count < 0) {
	      if (count < 1) {
		stack[--stackpos] = pos;
		stack[--stackpos] = count + 1;
		track[--trackpos] = 7;
		// The pass is entered only while both arrays still have room below their current
		// positions. Otherwise a code-8 record is pushed, and Backtrack calls EnsureStorage before
		// code 8 jumps back to Position.
		if (trackpos > 84 && stackpos > 63) {
		  goto Position;
		}
		track[--trackpos] = 8;
		goto Backtrack;
	      }
	    }

	    // Code 9 keeps the loop counters so that backtracking through this point restores them
	    // onto stack.
	    track[--trackpos] = count;
	    track[--trackpos] = 9;
	    Showed:
	    ;
	    // This matches a separator, "showed", another separator and "[".
	    if (pos >= end || !CharInClass(Char.ToLower(text[pos++], System.Globalization.CultureInfo.CurrentCulture), "\0\0\u0001d") ||
		6 > end - pos || Char.ToLower(text[pos], System.Globalization.CultureInfo.CurrentCulture) != 's' || Char.ToLower(text[pos + 1],
		System.Globalization.CultureInfo.CurrentCulture) != 'h' || Char.ToLower(text[pos + 2], System.Globalization.CultureInfo.CurrentCulture) != 'o'
		|| Char.ToLower(text[pos + 3], System.Globalization.CultureInfo.CurrentCulture) != 'w' || Char.ToLower(text[pos + 4],
		System.Globalization.CultureInfo.CurrentCulture) != 'e' || Char.ToLower(text[pos + 5], System.Globalization.CultureInfo.CurrentCulture) !=
		'd') {
	      goto Backtrack;
	    }
	    pos += 6;
	    if (pos >= end || !CharInClass(Char.ToLower(text[pos++], System.Globalization.CultureInfo.CurrentCulture), "\0\0\u0001d") ||
		pos >= end || Char.ToLower(text[pos++], System.Globalization.CultureInfo.CurrentCulture) != '[') {
	      goto Backtrack;
	    }
	    // Group 4 takes the rest of the line greedily. Code-10 records shorten it one character at
	    // a time until "]" and the fixed words after it can match.
	    stack[--stackpos] = pos;
	    track[--trackpos] = 1;
	    count = (available = end - pos) + 1;
	    while (--count > 0) {
	      if (Char.ToLower(text[pos++], System.Globalization.CultureInfo.CurrentCulture) == '\n') {
		pos--;
		break;
	      }
	    }
	    if (available > count) {
	      track[--trackpos] = available - count - 1;
	      track[--trackpos] = pos - 1;
	      track[--trackpos] = 10;
	    }
	    CardsEnd:
	    ;
	    count = stack[stackpos++];
	    Capture(4, count, pos);
	    track[--trackpos] = count;
	    track[--trackpos] = 3;
	    // After "]" come the words "and", "lost" and "with", each preceded by one separator
	    // character.
	    if (pos >= end || Char.ToLower(text[pos++], System.Globalization.CultureInfo.CurrentCulture) != ']' || pos >= end || !CharInClass(
		Char.ToLower(text[pos++], System.Globalization.CultureInfo.CurrentCulture), "\0\0\u0001d") || 3 > end - pos || Char.ToLower(text[pos],
		System.Globalization.CultureInfo.CurrentCulture) != 'a' || Char.ToLower(text[pos + 1], System.Globalization.CultureInfo.CurrentCulture) !=
		'n' || Char.ToLower(text[pos + 2], System.Globalization.CultureInfo.CurrentCulture) != 'd') {
	      goto Backtrack;
	    }
	    pos += 3;
	    if (pos >= end || !CharInClass(Char.ToLower(text[pos++], System.Globalization.CultureInfo.CurrentCulture), "\0\0\u0001d") ||
		4 > end - pos || Char.ToLower(text[pos], System.Globalization.CultureInfo.CurrentCulture) != 'l' || Char.ToLower(text[pos + 1],
		System.Globalization.CultureInfo.CurrentCulture) != 'o' || Char.ToLower(text[pos + 2], System.Globalization.CultureInfo.CurrentCulture) !=
		's' || Char.ToLower(text[pos + 3], System.Globalization.CultureInfo.CurrentCulture) != 't') {
	      goto Backtrack;
	    }
	    pos += 4;
	    if (pos >= end || !CharInClass(Char.ToLower(text[pos++], System.Globalization.CultureInfo.CurrentCulture), "\0\0\u0001d") ||
		4 > end - pos || Char.ToLower(text[pos], System.Globalization.CultureInfo.CurrentCulture) != 'w' || Char.ToLower(text[pos + 1],
		System.Globalization.CultureInfo.CurrentCulture) != 'i' || Char.ToLower(text[pos + 2], System.Globalization.CultureInfo.CurrentCulture) !=
		't' || Char.ToLower(text[pos + 3], System.Globalization.CultureInfo.CurrentCulture) != 'h') {
	      goto Backtrack;
	    }
	    pos += 4;
	    if (pos >= end || !CharInClass(Char.ToLower(text[pos++], System.Globalization.CultureInfo.CurrentCulture), "\0\0\u0001d")) {
	      goto Backtrack;
	    }
	    // Group 5 takes the remainder of the line, stopping before a newline or at the end of the
	    // text.
	    stack[--stackpos] = pos;
	    track[--trackpos] = 1;
	    count = (available = end - pos) + 1;
	    while (--count > 0) {
	      if (Char.ToLower(text[pos++], System.Globalization.CultureInfo.CurrentCulture) == '\n') {
		pos--;
		break;
	      }
	    }
	    if (available > count) {
	      track[--trackpos] = available - count - 1;
	      track[--trackpos] = pos - 1;
	      track[--trackpos] = 11;
	    }
	    HandEnd:
	    ;
	    count = stack[stackpos++];
	    Capture(5, count, pos);
	    track[--trackpos] = count;
	    track[--trackpos] = 3;
	    // Group 0 closes where group 5 ends, and runtextpos is set to the match end for the base
	    // class.
	    count = stack[stackpos++];
	    Capture(0, count, pos);
	    track[--trackpos] = count;
	    track[--trackpos] = 3;
	    this.runtextpos = pos;
	    return;
	    Backtrack:
	    ;
	    // Each round writes the positions back, calls EnsureStorage, and reloads both positions
	    // and both arrays, because the arrays may no longer be the same objects afterwards.
	    for (;;) {
	      this.runtrackpos = trackpos;
	      this.runstackpos = stackpos;
	      EnsureStorage();
	      trackpos = this.runtrackpos;
	      stackpos = this.runstackpos;
	      track = this.runtrack;
	      stack = this.runstack;
	      // Records are popped newest first. Codes 1, 3, 5 and 9 only undo state and keep
	      // unwinding, while 2, 4, 6, 7, 10 and 11 offer another choice and jump back into the
	      // forward code.
	      switch (track[trackpos++]) {
	      case 1:
		stackpos++;
		continue;
	      case 2:
		pos = track[trackpos++];
		count = track[trackpos++];
		if (count <= 0) {
		  goto SeatEnd;
		}
		track[--trackpos] = count - 1;
		track[--trackpos] = pos - 1;
		track[--trackpos] = 2;
		goto SeatEnd;
	      case 3:
		// This puts the group's start back on stack, and Uncapture then removes the latest
		// capture.
		stack[--stackpos] = track[trackpos++];
		Uncapture();
		continue;
	      case 4:
		pos = track[trackpos++];
		available = track[trackpos++];
		// A lazy name may not grow over a newline, so in that case the record is dropped and
		// unwinding goes on.
		if (Char.ToLower(text[pos++], System.Globalization.CultureInfo.CurrentCulture) == '\n') {
		  continue;
		}
		if (available <= 0) {
		  goto NameEnd;
		}
		track[--trackpos] = available - 1;
		track[--trackpos] = pos;
		track[--trackpos] = 4;
		goto NameEnd;
	      case 5:
		stackpos += 2;
		continue;
	      case 6:
		pos = track[trackpos++];
		count = track[trackpos++];
		if (count <= 0) {
		  goto PositionEnd;
		}
		track[--trackpos] = count - 1;
		track[--trackpos] = pos - 1;
		track[--trackpos] = 6;
		goto PositionEnd;
	      case 7:
		// Code 7 undoes an attempted pass of group 3. When the decremented count is not negative,
		// the position from before the pass is restored and matching continues at Showed without
		// the group.
		if ((count = stack[stackpos++] - 1) >= 0) {
		  pos = stack[stackpos++];
		  track[--trackpos] = count;
		  track[--trackpos] = 9;
		  goto Showed;
		}
		stack[stackpos] = track[trackpos++];
		stack[--stackpos] = count;
		continue;
	      case 8:
		goto Position;
	      case 9:
		count = track[trackpos++];
		stack[--stackpos] = track[trackpos++];
		stack[--stackpos] = count;
		continue;
	      case 10:
		pos = track[trackpos++];
		count = track[trackpos++];
		if (count <= 0) {
		  goto CardsEnd;
		}
		track[--trackpos] = count - 1;
		track[--trackpos] = pos - 1;
		track[--trackpos] = 10;
		goto CardsEnd;
	      case 11:
		pos = track[trackpos++];
		count = track[trackpos++];
		if (count <= 0) {
		  goto HandEnd;
		}
		track[--trackpos] = count - 1;
		track[--trackpos] = pos - 1;
		track[--trackpos] = 11;
		goto HandEnd;
	      case 0:
	      default:
		// When the attempt fails, runtextpos returns to the start position and Go exits without a
		// group 0 capture.
		pos = track[trackpos++];
		this.runtextpos = pos;
		return;
	      }
	    }
	  }

	  /// <summary>
	  /// This searches for "seat" by looking at the spot of its last letter and skipping by that
	  /// character's distance from the word's end: "a" 1, "e" 2, "s" 3, and 4 for any character not
	  /// in the word. On "t" it checks the three characters before it. Example: for "Seat 3"
	  /// scanned from 0, index 3 is "t" with "a", "e", "s" before it, so runtextpos becomes 0.
	  /// </summary>
	  protected override bool FindFirstChar() {
	    int pos;
	    string text = this.runtext;
	    int start;
	    int end = this.runtextend;
	    for (pos = this.runtextpos + 3; pos < end;) {
	      switch (Char.ToLower(text[pos], System.Globalization.CultureInfo.CurrentCulture)) {
	      case 'a':
		pos += 1;
		continue;
	      case 'e':
		pos += 2;
		continue;
	      case 's':
		pos += 3;
		continue;
	      case 't':
		start = pos;
		if (Char.ToLower(text[--start], System.Globalization.CultureInfo.CurrentCulture) != 'a') {
		  pos += 1;
		  continue;
		}
		if (Char.ToLower(text[--start], System.Globalization.CultureInfo.CurrentCulture) != 'e') {
		  pos += 1;
		  continue;
		}
		if (Char.ToLower(text[--start], System.Globalization.CultureInfo.CurrentCulture) != 's') {
		  pos += 1;
		  continue;
		}
		this.runtextpos = start;
		return true;
	      default:
		pos += 4;
		continue;
	      }
	    }
	    // With no candidate left, runtextpos moves to the end, and returning false tells the base
	    // class there is no match from here on.
	    this.runtextpos = this.runtextend;
	    return false;
	  }

	  protected override void InitTrackCount() {
	    // The base runner reads runtrackcount when it sizes the track and stack arrays.
	    this.runtrackcount = 21;
	  }
	}

	/// <summary>
	/// Uncalled bet returned summary.
	/// </summary>
	public class UncalledBetReturn : Regex {
	  public UncalledBetReturn() {
	    // There are two groups: the amount inside the parentheses after an optional euro sign, and
	    // the rest of the line after "returned to". Setting capsize to 3 adds group 0.
	    this.pattern = "Uncalled\\sbet\\s\\(\\u20AC?([,.\\d]+)\\)\\sreturned\\sto\\s(.*)";
	    this.roptions = RegexOptions.IgnoreCase | RegexOptions.Compiled;
	    this.factory = new UncalledBetReturnFactory();
	    this.capsize = 3;
	    this.InitializeReferences();
	  }
	}

	/// <summary>
	/// Each time the base Regex needs a runner it calls CreateInstance, which hands back a fresh
	/// UncalledBetReturnRunner.
	/// </summary>
	internal class UncalledBetReturnFactory : RegexRunnerFactory {
	  protected override System.Text.RegularExpressions.RegexRunner CreateInstance() {
	    return new UncalledBetReturnRunner();
	  }
	}

	/// <summary>
	/// This uses the same track and stack scheme as SummaryLoseRunner, but with its own record
	/// codes.
	/// </summary>
	internal class UncalledBetReturnRunner : RegexRunner {
	  protected override void Go() {
	    int pos;
	    string text = this.runtext;
	    int trackpos;
	    int[] track;
	    int stackpos;
	    int[] stack;
	    int count, available, end;
	    end = this.runtextend;
	    pos = this.runtextpos;
	    track = this.runtrack;
	    trackpos = this.runtrackpos;
	    stack = this.runstack;
	    stackpos = this.runstackpos;
	    track[--trackpos] = pos;
	    track[--trackpos] = 0;
	    stack[--stackpos] = pos;
	    track[--trackpos] = 1;
	    // The word "uncalled" is compared character by character after culture lowering, with the
	    // length checked first so that text[pos + 7] stays inside the text.
	    if (8 > end - pos || Char.ToLower(text[pos], System.Globalization.CultureInfo.CurrentCulture) != 'u' || Char.ToLower(text[pos + 1],
		System.Globalization.CultureInfo.CurrentCulture) != 'n' || Char.ToLower(text[pos + 2], System.Globalization.CultureInfo.CurrentCulture) !=
		'c' || Char.ToLower(text[pos + 3], System.Globalization.CultureInfo.CurrentCulture) != 'a' || Char.ToLower(text[pos + 4],
		System.Globalization.CultureInfo.CurrentCulture) != 'l' || Char.ToLower(text[pos + 5], System.Globalization.CultureInfo.CurrentCulture) !=
		'l' || Char.ToLower(text[pos + 6], System.Globalization.CultureInfo.CurrentCulture) != 'e' || Char.ToLower(text[pos + 7],
		System.Globalization.CultureInfo.CurrentCulture) != 'd') {
	      goto Backtrack;
	    }
	    pos += 8;
	    if (pos >= end || !CharInClass(Char.ToLower(text[pos++], System.Globalization.CultureInfo.CurrentCulture), "\0\0\u0001d") || 3 > end - pos ||
		Char.ToLower(text[pos], System.Globalization.CultureInfo.CurrentCulture) != 'b' || Char.ToLower(text[pos + 1],
		System.Globalization.CultureInfo.CurrentCulture) != 'e' || Char.ToLower(text[pos + 2], System.Globalization.CultureInfo.CurrentCulture) !=
		't') {
	      goto Backtrack;
	    }
	    pos += 3;
	    if (pos >= end || !CharInClass(Char.ToLower(text[pos++], System.Globalization.CultureInfo.CurrentCulture), "\0\0\u0001d") ||
		pos >= end || Char.ToLower(text[pos++], System.Globalization.CultureInfo.CurrentCulture) != '(') {
	      goto Backtrack;
	    }
	    // For the optional euro sign, available is capped at 1, so the loop takes at most one
	    // character. A taken sign leaves a code-2 record with zero further give-backs, which
	    // restarts group 1 one character earlier.
	    available = end - pos;
	    if (end - pos >= 1) {
	      available = 1;
	    }
	    count = available + 1;
	    while (--count > 0) {
	      if (Char.ToLower(text[pos++], System.Globalization.CultureInfo.CurrentCulture) != '\u20AC') {
		pos--;
		break;
	      }
	    }
	    if (available > count) {
	      track[--trackpos] = available - count - 1;
	      track[--trackpos] = pos - 1;
	      track[--trackpos] = 2;
	    }
	    Amount:
	    ;
	    // Group 1 needs at least one character of the amount class, then takes more greedily.
	    // Code-3 records give them back until ")" can match.
	    stack[--stackpos] = pos;
	    track[--trackpos] = 1;
	    if (1 > end - pos) {
	      goto Backtrack;
	    }
	    pos++;
	    count = 1;
	    do {
	      if (!CharInClass(Char.ToLower(text[pos - count--], System.Globalization.CultureInfo.CurrentCulture), "\0\u0004\u0001,-./\t")) {
		goto Backtrack;
	      }
	    }
	    while (count > 0);
	    count = (available = end - pos) + 1;
	    while (--count > 0) {
	      if (!CharInClass(Char.ToLower(text[pos++], System.Globalization.CultureInfo.CurrentCulture),
		"\0\u0004\u0001,-./\t")) {
		pos--;
		break;
	      }
	    }
	    if (available > count) {
	      track[--trackpos] = available - count - 1;
	      track[--trackpos] = pos - 1;
	      track[--trackpos] = 3;
	    }
	    AmountEnd:
	    ;
	    // Here code 4, not 3, is the record that undoes a capture.
	    count = stack[stackpos++];
	    Capture(1, count, pos);
	    track[--trackpos] = count;
	    track[--trackpos] = 4;
	    // This matches ")", a separator and "returned", then a separator and "to", then one more
	    // separator.
	    if (pos >= end || Char.ToLower(text[pos++], System.Globalization.CultureInfo.CurrentCulture) != ')' || pos >= end || !CharInClass(
		Char.ToLower(text[pos++], System.Globalization.CultureInfo.CurrentCulture), "\0\0\u0001d") || 8 > end - pos || Char.ToLower(text[pos],
		System.Globalization.CultureInfo.CurrentCulture) != 'r' || Char.ToLower(text[pos + 1], System.Globalization.CultureInfo.CurrentCulture) !=
		'e' || Char.ToLower(text[pos + 2], System.Globalization.CultureInfo.CurrentCulture) != 't' || Char.ToLower(text[pos + 3],
		System.Globalization.CultureInfo.CurrentCulture) != 'u' || Char.ToLower(text[pos + 4], System.Globalization.CultureInfo.CurrentCulture) !=
		'r' || Char.ToLower(text[pos + 5], System.Globalization.CultureInfo.CurrentCulture) != 'n' || Char.ToLower(text[pos + 6],
		System.Globalization.CultureInfo.CurrentCulture) != 'e' || Char.ToLower(text[pos + 7], System.Globalization.CultureInfo.CurrentCulture) !=
		'd') {
	      goto Backtrack;
	    }
	    pos += 8;
	    if (pos >= end || !CharInClass(Char.ToLower(text[pos++], System.Globalization.CultureInfo.CurrentCulture), "\0\0\u0001d") ||
		2 > end - pos || Char.ToLower(text[pos], System.Globalization.CultureInfo.CurrentCulture) != 't' || Char.ToLower(text[pos + 1],
		System.Globalization.CultureInfo.CurrentCulture) != 'o') {
	      goto Backtrack;
	    }
	    pos += 2;
	    if (pos >= end || !CharInClass(Char.ToLower(text[pos++], System.Globalization.CultureInfo.CurrentCulture), "\0\0\u0001d")) {
	      goto Backtrack;
	    }
	    // Group 2 takes the rest of the line and stops before a newline.
	    stack[--stackpos] = pos;
	    track[--trackpos] = 1;
	    count = (available = end - pos) + 1;
	    while (--count > 0) {
	      if (Char.ToLower(text[pos++], System.Globalization.CultureInfo.CurrentCulture) == '\n') {
		pos--;
		break;
	      }
	    }
	    if (available > count) {
	      track[--trackpos] = available - count - 1;
	      track[--trackpos] = pos - 1;
	      track[--trackpos] = 5;
	    }
	    NameEnd:
	    ;
	    count = stack[stackpos++];
	    Capture(2, count, pos);
	    track[--trackpos] = count;
	    track[--trackpos] = 4;
	    count = stack[stackpos++];
	    Capture(0, count, pos);
	    track[--trackpos] = count;
	    track[--trackpos] = 4;
	    this.runtextpos = pos;
	    return;
	    Backtrack:
	    ;
	    for (;;) {
	      this.runtrackpos = trackpos;
	      this.runstackpos = stackpos;
	      EnsureStorage();
	      trackpos = this.runtrackpos;
	      stackpos = this.runstackpos;
	      track = this.runtrack;
	      stack = this.runstack;
	      // Codes 2, 3 and 5 retry a shorter or different run. Code 1 pops a start, code 4 undoes
	      // a capture, and code 0 ends the attempt at its start position.
	      switch (track[trackpos++]) {
	      case 1:
		stackpos++;
		continue;
	      case 2:
		pos = track[trackpos++];
		count = track[trackpos++];
		if (count <= 0) {
		  goto Amount;
		}
		track[--trackpos] = count - 1;
		track[--trackpos] = pos - 1;
		track[--trackpos] = 2;
		goto Amount;
	      case 3:
		pos = track[trackpos++];
		count = track[trackpos++];
		if (count <= 0) {
		  goto AmountEnd;
		}
		track[--trackpos] = count - 1;
		track[--trackpos] = pos - 1;
		track[--trackpos] = 3;
		goto AmountEnd;
	      case 4:
		stack[--stackpos] = track[trackpos++];
		Uncapture();
		continue;
	      case 5:
		pos = track[trackpos++];
		count = track[trackpos++];
		if (count <= 0) {
		  goto NameEnd;
		}
		track[--trackpos] = count - 1;
		track[--trackpos] = pos - 1;
		track[--trackpos] = 5;
		goto NameEnd;
	      case 0:
	      default:
		pos = track[trackpos++];
		this.runtextpos = pos;
		return;
	      }
	    }
	  }

	  /// <summary>
	  /// This searches for "uncalled" by looking at the spot of its last letter. The skip is "a" 4,
	  /// "c" 5, "e" 1, "l" 2 (its nearest place to the end), "n" 6, "u" 7, and 8 otherwise. On "d"
	  /// it checks the seven characters before it. Example: "Uncalled bet" from 0 finds "d" at
	  /// index 7, preceded by "elllacnu" in reverse, so runtextpos becomes 0.
	  /// </summary>
	  protected override bool FindFirstChar() {
	    int pos;
	    string text = this.runtext;
	    int start;
	    int end = this.runtextend;
	    for (pos = this.runtextpos + 7; pos < end;) {
	      switch (Char.ToLower(text[pos], System.Globalization.CultureInfo.CurrentCulture)) {
	      case 'a':
		pos += 4;
		continue;
	      case 'c':
		pos += 5;
		continue;
	      case 'e':
		pos += 1;
		continue;
	      case 'l':
		pos += 2;
		continue;
	      case 'n':
		pos += 6;
		continue;
	      case 'u':
		pos += 7;
		continue;
	      case 'd':
		start = pos;
		if (Char.ToLower(text[--start], System.Globalization.CultureInfo.CurrentCulture) != 'e') {
		  pos += 1;
		  continue;
		}
		if (Char.ToLower(text[--start], System.Globalization.CultureInfo.CurrentCulture) != 'l') {
		  pos += 1;
		  continue;
		}
		if (Char.ToLower(text[--start], System.Globalization.CultureInfo.CurrentCulture) != 'l') {
		  pos += 1;
		  continue;
		}
		if (Char.ToLower(text[--start], System.Globalization.CultureInfo.CurrentCulture) != 'a') {
		  pos += 1;
		  continue;
		}
		if (Char.ToLower(text[--start], System.Globalization.CultureInfo.CurrentCulture) != 'c') {
		  pos += 1;
		  continue;
		}
		if (Char.ToLower(text[--start], System.Globalization.CultureInfo.CurrentCulture) != 'n') {
		  pos += 1;
		  continue;
		}
		if (Char.ToLower(text[--start], System.Globalization.CultureInfo.CurrentCulture) != 'u') {
		  pos += 1;
		  continue;
		}
		this.runtextpos = start;
		return true;
	      default:
		pos += 8;
		continue;
	      }
	    }
	    // With no candidate left, runtextpos moves to the end and the method returns false.
	    this.runtextpos = this.runtextend;
	    return false;
	  }

	  protected override void InitTrackCount() {
	    // The base runner reads this count when it sizes the arrays that Go uses.
	    this.runtrackcount = 10;
	  }
	}
}

#pragma warning restore 1591
