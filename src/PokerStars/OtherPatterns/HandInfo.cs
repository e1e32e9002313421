/*
 * Matches a hand header line without regard to case: a fixed header word, whitespace, "game",
 * whitespace, '#' and a digit hand id, then ':' and the game name (hold'em or omaha). An optional
 * variant word may follow, then a limit section with two currency amounts, a three-character
 * field, ')', '-' and the rest of the line. HandInfo gives the pattern, options and
 * HandInfoFactory to the Regex base class, and the factory creates HandInfoRunner. The runner's
 * FindFirstChar skips to each place the header word occurs, and Go then walks its Step states from
 * there. Go keeps capture starts and loop state on runstack and undo records on runtrack, so a
 * failed test pops the newest record and resumes at the latest choice point. Groups 1 to 8 are
 * captured in order, and group 0 closes the match.
 */
#pragma warning disable 419

namespace PokerStars.OtherPatterns {
    using System;
    using System.Resources;
    using System.Globalization;
    using System.Text.RegularExpressions;


    /// <summary>
    /// Runs the match for HandInfo, which reaches it through HandInfoFactory; Go uses the runtrack
    /// and runstack arrays that the RegexRunner base class provides.
    /// </summary>
    class HandInfoRunner : RegexRunner {
    /// <summary>
    /// Class strings passed to RegexRunner.CharInClass. Every step lowercases a character before it
    /// tests it against one of these.
    /// </summary>
    private const string SpaceClass = "\0\0\u0001d";
    private const string DigitClass = "\0\0\u0001\t";
    private const string CurrencyClass = "\0\u0004\0$%\u20AC\u20AD";
    private const string AmountClass = "\0\u0004\u0001,-./\t";

    /// <summary>
    /// Each forward state matches one stretch of the pattern. Backtrack is the only state that
    /// reads the track and picks where to resume.
    /// </summary>
    private enum Step {
        Header,
        Hash,
        HandId,
        Game,
        Omaha,
        GameCaptured,
        Mixed,
        Ot,
        O,
        LoopCheck,
        Limit,
        LowStake,
        HighStake,
        Rest,
        Done,
        Backtrack
    }

    /// <summary>
    /// Uses the current culture, so the case folding that every comparison relies on follows the
    /// thread's culture settings.
    /// </summary>
    private static char Lower(char ch)
    {
        return char.ToLower(ch, CultureInfo.CurrentCulture);
    }

    /// <summary>
    /// Returns false before reading anything when fewer than word.Length characters remain before
    /// end. Otherwise it compares lowercased text to word character by character, so callers must
    /// pass word in lowercase. Example: with pos=5 and end=12, "game" is checked against
    /// text[5..8].
    /// </summary>
    private static bool IsAt(string text, int pos, int end, string word)
    {
        if (word.Length > end - pos)
            return false;
        for (int i = 0; i < word.Length; i++)
        {
            if (Lower(text[pos + i]) != word[i])
                return false;
        }
        return true;
    }

    /// <summary>
    /// Each case sets step and breaks, and the outer loop dispatches to it. A failed test lands in
    /// Backtrack, which pops runtrack records pushed as values followed by a code, most recent
    /// first, until one resumes a forward state or code 0 ends the run.
    /// </summary>
    protected override void Go() {
        int pos;
        string tc = runtext;
        int trackpos;
        int[] tr;
        int stackpos;
        int[] ST;
        int count = 0;
        int available = 0;
        int start = 0;
        int mark = 0;
        int code = 0;
        int end;
        Step step = Step.Header;
        end = runtextend;
        pos = runtextpos;
        tr = this.runtrack;
        trackpos = this.runtrackpos;
        ST = this.runstack;
        stackpos = this.runstackpos;
        // The bottom record is code 0 with the entry position. Popping it means every choice
        // failed, so Go returns through Done after all group captures have been undone by their
        // code 4 records.
        tr[--trackpos] = pos;
        tr[--trackpos] = 0;
        // Start offset of group 0, which is popped in Rest. The code 1 record drops it again on
        // failure.
        ST[--stackpos] = pos;
        tr[--trackpos] = 1;
        while (true)
        {
            switch (step)
            {
                case Step.Header:
                    // Setting Backtrack first lets any failed test below simply break out of the
                    // switch.
                    step = Step.Backtrack;
                    if (!IsAt(tc, pos, end, "pokerstars"))
                        break;
                    pos += 10;
                    if (pos >= end || !RegexRunner.CharInClass(Lower(tc[pos++]), SpaceClass) || !IsAt(tc, pos, end, "game"))
                        break;
                    pos += 4;
                    if (1 > end - pos)
                        break;
                    pos++;
                    if (!RegexRunner.CharInClass(Lower(tc[pos - 1]), SpaceClass))
                        break;
                    // Greedy run after one required character. For example, if available is 10 and
                    // three more characters match, count falls from 11 to 7, so available - count
                    // = 3 extra characters were taken.
                    available = end - pos;
                    count = available + 1;
                    while (--count > 0)
                    {
                        if (!RegexRunner.CharInClass(Lower(tc[pos++]), SpaceClass))
                        {
                            pos--;
                            break;
                        }
                    }
                    // Pushes only when extra characters were taken: the number left to give back
                    // after this one, the position one character earlier, and code 2. Backtracking
                    // can then retry Hash with one character fewer each time.
                    if (available > count)
                    {
                        tr[--trackpos] = available - count - 1;
                        tr[--trackpos] = pos - 1;
                        tr[--trackpos] = 2;
                    }
                    step = Step.Hash;
                    break;

                // Reached first from Header, and again through code 2 after the whitespace run has
                // given back a character.
                case Step.Hash:
                    step = Step.Backtrack;
                    if (pos >= end || Lower(tc[pos++]) != '#')
                        break;
                    // Start of group 1, the hand id digits.
                    ST[--stackpos] = pos;
                    tr[--trackpos] = 1;
                    if (1 > end - pos)
                        break;
                    pos++;
                    if (!RegexRunner.CharInClass(Lower(tc[pos - 1]), DigitClass))
                        break;
                    available = end - pos;
                    count = available + 1;
                    while (--count > 0)
                    {
                        if (!RegexRunner.CharInClass(Lower(tc[pos++]), DigitClass))
                        {
                            pos--;
                            break;
                        }
                    }
                    if (available > count)
                    {
                        tr[--trackpos] = available - count - 1;
                        tr[--trackpos] = pos - 1;
                        tr[--trackpos] = 3;
                    }
                    step = Step.HandId;
                    break;

                // Closes group 1. The code 4 record keeps the start so that backtracking can
                // uncapture the group and put the start back on the stack.
                case Step.HandId:
                    start = ST[stackpos++];
                    Capture(1, start, pos);
                    tr[--trackpos] = start;
                    tr[--trackpos] = 4;
                    step = Step.Backtrack;
                    // Needs ':' followed by at least one more character, which must pass the class
                    // test next.
                    if (pos >= end || Lower(tc[pos++]) != ':' || 1 > end - pos)
                        break;
                    pos++;
                    if (!RegexRunner.CharInClass(Lower(tc[pos - 1]), SpaceClass))
                        break;
                    available = end - pos;
                    count = available + 1;
                    while (--count > 0)
                    {
                        if (!RegexRunner.CharInClass(Lower(tc[pos++]), SpaceClass))
                        {
                            pos--;
                            break;
                        }
                    }
                    if (available > count)
                    {
                        tr[--trackpos] = available - count - 1;
                        tr[--trackpos] = pos - 1;
                        tr[--trackpos] = 5;
                    }
                    step = Step.Game;
                    break;

                // Start of group 2, then code 6 with the current position. If "hold'em" fails here
                // or anything later fails, code 6 rewinds and tries Omaha.
                case Step.Game:
                    ST[--stackpos] = pos;
                    tr[--trackpos] = 1;
                    tr[--trackpos] = pos;
                    tr[--trackpos] = 6;
                    if (!IsAt(tc, pos, end, "hold'em"))
                    {
                        step = Step.Backtrack;
                        break;
                    }
                    pos += 7;
                    step = Step.GameCaptured;
                    break;

                // Reached only through code 6, as the second alternative of the game name.
                case Step.Omaha:
                    if (!IsAt(tc, pos, end, "omaha"))
                    {
                        step = Step.Backtrack;
                        break;
                    }
                    pos += 5;
                    step = Step.GameCaptured;
                    break;

                // Closes group 2 and sets up the optional variant group: mark -1 and count 0 go on
                // runstack, and code 7 pops both if matching backtracks past this point.
                case Step.GameCaptured:
                    start = ST[stackpos++];
                    Capture(2, start, pos);
                    tr[--trackpos] = start;
                    tr[--trackpos] = 4;
                    ST[--stackpos] = -1;
                    ST[--stackpos] = 0;
                    tr[--trackpos] = 7;
                    step = Step.LoopCheck;
                    break;

                // One iteration of the optional group: a separator, one character captured as
                // group 3, then "ixed", "ot" or "o".
                case Step.Mixed:
                    step = Step.Backtrack;
                    if (pos >= end || !RegexRunner.CharInClass(Lower(tc[pos++]), SpaceClass))
                        break;
                    ST[--stackpos] = pos;
                    tr[--trackpos] = 1;
                    // Any character except a newline is accepted for group 3.
                    if (pos >= end || Lower(tc[pos++]) == '\n')
                        break;
                    start = ST[stackpos++];
                    Capture(3, start, pos);
                    tr[--trackpos] = start;
                    tr[--trackpos] = 4;
                    // Code 8 keeps the position after group 3, so a failed "ixed" retries at the
                    // same place with "ot".
                    tr[--trackpos] = pos;
                    tr[--trackpos] = 8;
                    if (!IsAt(tc, pos, end, "ixed"))
                        break;
                    pos += 4;
                    step = Step.LoopCheck;
                    break;

                // Reached through code 8. It pushes code 9 so that a failed "ot" falls back to a
                // single 'o'.
                case Step.Ot:
                    tr[--trackpos] = pos;
                    tr[--trackpos] = 9;
                    if (!IsAt(tc, pos, end, "ot"))
                    {
                        step = Step.Backtrack;
                        break;
                    }
                    pos += 2;
                    step = Step.LoopCheck;
                    break;

                // Reached only through code 9, as the last variant alternative.
                case Step.O:
                    if (pos >= end || Lower(tc[pos++]) != 'o')
                    {
                        step = Step.Backtrack;
                        break;
                    }
                    step = Step.LoopCheck;
                    break;

                // Pops the loop count and the position where the iteration began. On first
                // arrival, count=0 and mark=-1, so one iteration is tried. When that iteration
                // comes back here, count=1 and matching moves on to Limit, so the group is taken
                // at most once.
                case Step.LoopCheck:
                    count = ST[stackpos++];
                    mark = ST[stackpos++];
                    tr[--trackpos] = mark;
                    if ((mark != pos || count < 0) && count < 1)
                    {
                        ST[--stackpos] = pos;
                        // Code 10 lets a failed iteration fall back to Limit from the position
                        // saved before the iteration, which makes the group optional.
                        ST[--stackpos] = count + 1;
                        tr[--trackpos] = 10;
                        // When the track or stack is close to full, code 11 is pushed and the step
                        // goes through Backtrack. Its EnsureStorage call can grow the arrays
                        // before code 11 resumes Mixed.
                        if (trackpos > 136 && stackpos > 102)
                        {
                            step = Step.Mixed;
                            break;
                        }
                        tr[--trackpos] = 11;
                        step = Step.Backtrack;
                        break;
                    }
                    // Code 12 keeps the popped count and mark so backtracking can restore them for
                    // LoopCheck's earlier state.
                    tr[--trackpos] = count;
                    tr[--trackpos] = 12;
                    step = Step.Limit;
                    break;

                case Step.Limit:
                    step = Step.Backtrack;
                    // Needs a separator, "limit", a separator and '(' in that order, each inside
                    // end.
                    if (pos >= end || !RegexRunner.CharInClass(Lower(tc[pos++]), SpaceClass) || !IsAt(tc, pos, end, "limit"))
                        break;
                    pos += 5;
                    if (pos >= end || !RegexRunner.CharInClass(Lower(tc[pos++]), SpaceClass) || pos >= end || Lower(tc[pos++]) != '(')
                        break;
                    ST[--stackpos] = pos;
                    tr[--trackpos] = 1;
                    // Get currency symbol
                    if (pos >= end || !RegexRunner.CharInClass(Lower(tc[pos++]), CurrencyClass))
                        break;
                    // Group 4 is exactly one character long.
                    start = ST[stackpos++];
                    Capture(4, start, pos);
                    tr[--trackpos] = start;
                    tr[--trackpos] = 4;
                    // Get limit amount from after the currency symbol.
                    ST[--stackpos] = pos;
                    tr[--trackpos] = 1;
                    if (1 > end - pos)
                        break;
                    pos++;
                    if (!RegexRunner.CharInClass(Lower(tc[pos - 1]), AmountClass))
                        break;
                    // Greedy amount run for group 5. Its give-back records use code 13 and resume
                    // at LowStake.
                    available = end - pos;
                    count = available + 1;
                    while (--count > 0)
                    {
                        if (!RegexRunner.CharInClass(Lower(tc[pos++]), AmountClass))
                        {
                            pos--;
                            break;
                        }
                    }
                    if (available > count)
                    {
                        tr[--trackpos] = available - count - 1;
                        tr[--trackpos] = pos - 1;
                        tr[--trackpos] = 13;
                    }
                    step = Step.LowStake;
                    break;

                // Closes group 5, then needs '/' and one more currency-class character, which is
                // not captured.
                case Step.LowStake:
                    start = ST[stackpos++];
                    Capture(5, start, pos);
                    tr[--trackpos] = start;
                    tr[--trackpos] = 4;
                    step = Step.Backtrack;
                    if (pos >= end || Lower(tc[pos++]) != '/' || pos >= end || !RegexRunner.CharInClass(Lower(tc[pos++]), CurrencyClass))
                        break;
                    // Get bet limit amount from after the slash.
                    ST[--stackpos] = pos;
                    tr[--trackpos] = 1;
                    if (1 > end - pos)
                        break;
                    pos++;
                    if (!RegexRunner.CharInClass(Lower(tc[pos - 1]), AmountClass))
                        break;
                    // Greedy amount run for group 6. Its give-back records use code 14 and resume
                    // at HighStake.
                    available = end - pos;
                    count = available + 1;
                    while (--count > 0)
                    {
                        if (!RegexRunner.CharInClass(Lower(tc[pos++]), AmountClass))
                        {
                            pos--;
                            break;
                        }
                    }
                    if (available > count)
                    {
                        tr[--trackpos] = available - count - 1;
                        tr[--trackpos] = pos - 1;
                        tr[--trackpos] = 14;
                    }
                    step = Step.HighStake;
                    break;

                // Closes group 6, then needs one separator before group 7.
                case Step.HighStake:
                    start = ST[stackpos++];
                    Capture(6, start, pos);
                    tr[--trackpos] = start;
                    tr[--trackpos] = 4;
                    step = Step.Backtrack;
                    if (pos >= end || !RegexRunner.CharInClass(Lower(tc[pos++]), SpaceClass))
                        break;
                    ST[--stackpos] = pos;
                    tr[--trackpos] = 1;
                    // Group 7 is exactly three characters, none of them a newline; fewer than
                    // three remaining characters fails the step.
                    if (3 > end - pos)
                        break;
                    pos += 3;
                    if (Lower(tc[pos - 3]) == '\n' || Lower(tc[pos - 2]) == '\n' || Lower(tc[pos - 1]) == '\n')
                        break;
                    start = ST[stackpos++];
                    Capture(7, start, pos);
                    tr[--trackpos] = start;
                    tr[--trackpos] = 4;
                    // After group 7 the text must read ')', a separator, '-' and a separator, in
                    // that order.
                    if (pos >= end || Lower(tc[pos++]) != ')' || pos >= end || !RegexRunner.CharInClass(Lower(tc[pos++]), SpaceClass) || pos >= end || Lower(tc[pos++]) != '-' || pos >= end || !RegexRunner.CharInClass(Lower(tc[pos++]), SpaceClass))
                        break;
                    ST[--stackpos] = pos;
                    tr[--trackpos] = 1;
                    // Takes every character up to the next newline or end for group 8. There is no
                    // required first character, so zero characters also match, and code 15 records
                    // let backtracking shorten the run.
                    available = end - pos;
                    count = available + 1;
                    while (--count > 0)
                    {
                        if (Lower(tc[pos++]) == '\n')
                        {
                            pos--;
                            break;
                        }
                    }
                    if (available > count)
                    {
                        tr[--trackpos] = available - count - 1;
                        tr[--trackpos] = pos - 1;
                        tr[--trackpos] = 15;
                    }
                    step = Step.Rest;
                    break;

                // Closes group 8, then pops the entry position pushed before the loop to record
                // group 0 over the whole match.
                case Step.Rest:
                    start = ST[stackpos++];
                    Capture(8, start, pos);
                    tr[--trackpos] = start;
                    tr[--trackpos] = 4;
                    start = ST[stackpos++];
                    Capture(0, start, pos);
                    tr[--trackpos] = start;
                    tr[--trackpos] = 4;
                    step = Step.Done;
                    break;

                // Stores the position where the match or the failed run stopped.
                case Step.Done:
                    runtextpos = pos;
                    return;

                case Step.Backtrack:
                    // The locals are written back before EnsureStorage and read again after it,
                    // because it may replace runtrack or runstack and shift the positions.
                    this.runtrackpos = trackpos;
                    this.runstackpos = stackpos;
                    EnsureStorage();
                    trackpos = this.runtrackpos;
                    stackpos = this.runstackpos;
                    tr = this.runtrack;
                    ST = this.runstack;
                    code = tr[trackpos++];
                    switch (code)
                    {
                        // Drops a start offset that a failed step had pushed on runstack.
                        case 1:
                            ++stackpos;
                            break;
                        // Give-back record from a greedy run. For example, with pos=20 and count=2
                        // it resumes at position 20 and pushes 1 and 19 again, so the run can
                        // still shrink twice more.
                        case 2:
                        case 3:
                        case 5:
                        case 13:
                        case 14:
                        case 15:
                            pos = tr[trackpos++];
                            count = tr[trackpos++];
                            if (count > 0)
                            {
                                tr[--trackpos] = count - 1;
                                tr[--trackpos] = pos - 1;
                                tr[--trackpos] = code;
                            }
                            step = code == 2 ? Step.Hash
                                : code == 3 ? Step.HandId
                                : code == 5 ? Step.Game
                                : code == 13 ? Step.LowStake
                                : code == 14 ? Step.HighStake
                                : Step.Rest;
                            break;
                        // Puts a closed group's start back on runstack and removes that group's
                        // last capture.
                        case 4:
                            ST[--stackpos] = tr[trackpos++];
                            Uncapture();
                            break;
                        // Rewinds to the start of the game name and tries the second alternative.
                        case 6:
                            pos = tr[trackpos++];
                            step = Step.Omaha;
                            break;
                        // Pops the optional group's mark and count set up in GameCaptured.
                        case 7:
                            stackpos += 2;
                            break;
                        case 8:
                            pos = tr[trackpos++];
                            step = Step.Ot;
                            break;
                        case 9:
                            pos = tr[trackpos++];
                            step = Step.O;
                            break;
                        // Undoes a LoopCheck iteration. If the decremented count is still zero or
                        // more, matching skips the group and continues at Limit from the saved
                        // position; otherwise the saved mark and count go back on runstack.
                        case 10:
                            if ((count = ST[stackpos++] - 1) >= 0)
                            {
                                pos = ST[stackpos++];
                                tr[--trackpos] = count;
                                tr[--trackpos] = 12;
                                step = Step.Limit;
                                break;
                            }
                            ST[stackpos] = tr[trackpos++];
                            ST[--stackpos] = count;
                            break;
                        case 11:
                            step = Step.Mixed;
                            break;
                        // Restores the mark and count that LoopCheck popped before it moved on to
                        // Limit.
                        case 12:
                            count = tr[trackpos++];
                            ST[--stackpos] = tr[trackpos++];
                            ST[--stackpos] = count;
                            break;
                        // Only the bottom record is expected here. It restores the entry position
                        // and stops.
                        case 0:
                        default:
                            pos = tr[trackpos++];
                            step = Step.Done;
                            break;
                    }
                    break;
            }
        }
    }
    /// <summary>
    /// Skip-table scan for the ten-letter header word. pos points at the last letter of the current
    /// window, and a window whose last character is not 's' moves right by the table distance.
    /// </summary>
    protected override bool FindFirstChar()
    {
        string tc = runtext;
        string word = "pokerstars";
        int end = runtextend;
        // Adding 9 puts pos on the tenth character of the first window. The backward comparison
        // below therefore never reads before runtextpos.
        int pos = runtextpos + 9;
        int shift;
        int check;
        while (pos < end)
        {
            char ch = Lower(tc[pos]);
            if (ch != 's')
            {
                switch (ch)
                {
                    case 'a':
                        shift = 2;
                        break;
                    case 'e':
                        shift = 6;
                        break;
                    case 'k':
                        shift = 7;
                        break;
                    case 'o':
                        shift = 8;
                        break;
                    case 'p':
                        shift = 9;
                        break;
                    case 'r':
                        shift = 1;
                        break;
                    case 't':
                        shift = 3;
                        break;
                    // A character that does not occur in the word lets the window move past it by
                    // the full length of 10.
                    default:
                        shift = 10;
                        break;
                }
                pos += shift;
                continue;
            }
            check = 1;
            // Compares the nine earlier characters right to left; check ends above 9 only when all
            // of them match.
            while (check <= 9 && Lower(tc[pos - check]) == word[9 - check])
                check++;
            if (check > 9)
            {
                runtextpos = pos - 9;
                return true;
            }
            // Moves 4 when only the character just before the 's' matched; otherwise moves 1.
            pos += check == 2 ? 4 : 1;
        }
        // No occurrence was found, so scanning resumes at the end.
        runtextpos = runtextend;
        return false;
    }
    /// <summary>
    /// RegexRunner reads runtrackcount when it sizes the backtracking storage for this runner.
    /// </summary>
    protected override void InitTrackCount()
    {
        this.runtrackcount = 34;
    }
}
    /// <summary>
    /// Regex calls CreateInstance whenever it needs a runner to scan with this pattern.
    /// </summary>
    class HandInfoFactory : RegexRunnerFactory {
        protected override RegexRunner CreateInstance() {
            return new HandInfoRunner();
        }
    }


/// <summary>
/// Class to parse the header for poker hands, to get key information
///     such as hand id, game, stakes and currency.
/// </summary>
public class HandInfo : Regex {

    /// <summary>
    /// Sets the fields that the Regex base class reads, then calls InitializeReferences.
    /// </summary>
    public HandInfo() {
        pattern = "(?:PokerStars)\\sGame\\s+\\#(\\d+)\\:\\s+(Hold\\'em|Omaha)(?:\\s(.)(?:ixed|ot|o))?\\sLimit\\s\\(([\\u20AC\\$])([,.\\d]+)\\/[\\u20AC\\$]([,.\\d]+)\\s(.{3})\\)\\s\\-\\s(.*)";
        roptions = RegexOptions.IgnoreCase | RegexOptions.Compiled;
        factory = new HandInfoFactory();
        // Nine capture slots: group 0 plus the eight groups that Go captures.
        capsize = 9;
        InitializeReferences();
    }
}
}
