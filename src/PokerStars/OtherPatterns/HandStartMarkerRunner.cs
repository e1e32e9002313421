/*
 * Matches the start of a hand, without regard to case: the header word, whitespace, then "game" or
 * "hand", whitespace, '#', one or more digits captured as group 1, and a ':' that ends group 0.
 * FindFirstChar skips ahead to each occurrence of the header word, and Go then runs a small Step
 * state machine from there. Go pushes undo codes on runtrack and capture starts on runstack. A
 * failed test pops the newest code, which either tries "hand" in place of "game", gives back a
 * digit, undoes a capture, or ends the run.
 */
#pragma warning disable 419

namespace PokerStars.OtherPatterns {
    using System;
    using System.Resources;
    using System.Globalization;
    using System.Text.RegularExpressions;

    class HandStartMarkerRunner : RegexRunner {
    /// <summary>
    /// Class strings passed to RegexRunner.CharInClass after each character is lowercased.
    /// </summary>
    private const string SpaceClass = "\0\0\u0001d";
    private const string DigitClass = "\0\0\u0001\t";

    private enum Step {
        Header,
        Hand,
        AfterWord,
        HandId,
        Done,
        Backtrack
    }

    /// <summary>
    /// Folds case with the current culture; every literal it is compared against is lowercase.
    /// </summary>
    private static char Lower(char ch)
    {
        return char.ToLower(ch, CultureInfo.CurrentCulture);
    }

    /// <summary>
    /// Fails without reading when too few characters remain; otherwise matches word character by
    /// character.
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
    /// The state loop runs until Done. Backtrack pops the newest runtrack code to choose the next
    /// state.
    /// </summary>
    protected override void Go() {
        int pos;
        int end;
        string tc = runtext;
        int capstart = 0;
        int available = 0;
        int count = 0;
        int[] tr;
        int trackpos;
        int[] ST;
        int stackpos;
        Step step = Step.Header;
        end = runtextend;
        pos = runtextpos;
        tr = this.runtrack;
        trackpos = this.runtrackpos;
        ST = this.runstack;
        stackpos = this.runstackpos;
        // Code 0 with the entry position is the last record popped. It ends a run in which every
        // choice failed.
        tr[--trackpos] = pos;
        tr[--trackpos] = 0;
        // Start of group 0, which HandId pops once the colon has matched.
        ST[--stackpos] = pos;
        tr[--trackpos] = 1;
        while (true)
        {
            switch (step)
            {
                case Step.Header:
                    step = Step.Backtrack;
                    if (!IsAt(tc, pos, end, "pokerstars"))
                        break;
                    pos = 10 + pos;
                    if (pos >= end || !RegexRunner.CharInClass(Lower(tc[pos++]), SpaceClass))
                        break;
                    // Code 2 saves the position after the separator, so a failure after "game"
                    // rewinds there and tries "hand".
                    tr[--trackpos] = pos;
                    tr[--trackpos] = 2;
                    if (!IsAt(tc, pos, end, "game"))
                        break;
                    pos = 4 + pos;
                    step = Step.AfterWord;
                    break;

                // Reached only through code 2.
                case Step.Hand:
                    if (!IsAt(tc, pos, end, "hand"))
                    {
                        step = Step.Backtrack;
                        break;
                    }
                    pos = 4 + pos;
                    step = Step.AfterWord;
                    break;

                case Step.AfterWord:
                    step = Step.Backtrack;
                    if (pos >= end || !RegexRunner.CharInClass(Lower(tc[pos++]), SpaceClass) || pos >= end || Lower(tc[pos++]) != '#')
                        break;
                    // Start of group 1, the hand number.
                    ST[--stackpos] = pos;
                    tr[--trackpos] = 1;
                    if (1 > end - pos)
                        break;
                    pos++;
                    if (!RegexRunner.CharInClass(Lower(tc[pos - 1]), DigitClass))
                        break;
                    // Greedy digit run after the one required digit. For example, with available=8
                    // and five more digits, count stops at 3, so available - count = 5 were taken.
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
                    // Code 3 lets backtracking give back one extra digit at a time, down to the
                    // required one.
                    if (available > count)
                    {
                        tr[--trackpos] = available - count - 1;
                        tr[--trackpos] = pos - 1;
                        tr[--trackpos] = 3;
                    }
                    step = Step.HandId;
                    break;

                case Step.HandId:
                    capstart = ST[stackpos++];
                    Capture(1, capstart, pos);
                    tr[--trackpos] = capstart;
                    tr[--trackpos] = 4;
                    // The hand number must be followed directly by ':'.
                    if (pos >= end || Lower(tc[pos++]) != ':')
                    {
                        step = Step.Backtrack;
                        break;
                    }
                    // Group 0 runs from the header word through the colon.
                    capstart = ST[stackpos++];
                    Capture(0, capstart, pos);
                    tr[--trackpos] = capstart;
                    tr[--trackpos] = 4;
                    step = Step.Done;
                    break;

                case Step.Done:
                    runtextpos = pos;
                    return;

                case Step.Backtrack:
                    this.runtrackpos = trackpos;
                    this.runstackpos = stackpos;
                    // The track and stack are reloaded after EnsureStorage, which may reallocate
                    // them.
                    EnsureStorage();
                    trackpos = this.runtrackpos;
                    stackpos = this.runstackpos;
                    tr = this.runtrack;
                    ST = this.runstack;
                    switch (tr[trackpos++])
                    {
                        case 1:
                            ++stackpos;
                            break;
                        case 2:
                            pos = tr[trackpos++];
                            step = Step.Hand;
                            break;
                        // Resumes HandId one digit shorter. For example, with pos=15 and count=1
                        // it retries at 15 and pushes 0 and 14, so one more give-back stays
                        // possible.
                        case 3:
                            pos = tr[trackpos++];
                            count = tr[trackpos++];
                            if (count > 0)
                            {
                                tr[--trackpos] = count - 1;
                                tr[--trackpos] = pos - 1;
                                tr[--trackpos] = 3;
                            }
                            step = Step.HandId;
                            break;
                        // Restores a closed group's start and removes that group's last capture.
                        case 4:
                            ST[--stackpos] = tr[trackpos++];
                            Uncapture();
                            break;
                        // Restores the entry position and stops, so no match is left recorded.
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
    /// Skip-table scan for the header word. pos marks the tenth character of the current window,
    /// and a window that does not end in 's' moves right by the table distance.
    /// </summary>
    protected override bool FindFirstChar()
    {
        string tc = runtext;
        string word = "pokerstars";
        int pos;
        int check;
        int shift;
        pos = runtextpos + 9;
        int end = runtextend;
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
                    default:
                        shift = 10;
                        break;
                }
                pos += shift;
                continue;
            }
            check = 1;
            // Checks the nine preceding characters against the word right to left; all nine must
            // match.
            while (check <= 9 && Lower(tc[pos - check]) == word[9 - check])
                check++;
            if (check > 9)
            {
                runtextpos = pos - 9;
                return true;
            }
            // Moves 4 when only one character before the 's' matched; otherwise moves 1.
            pos += check == 2 ? 4 : 1;
        }
        runtextpos = runtextend;
        return false;
    }
    /// <summary>
    /// RegexRunner reads runtrackcount when it sizes this runner's backtracking storage.
    /// </summary>
    protected override void InitTrackCount()
    {
        this.runtrackcount = 8;
    }
}
}
