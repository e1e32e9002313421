/*
 * Four Regex subclasses each match one kind of action line, ignoring case: a blind post ("posts
 * big blind", "post now" or "post dead") with an amount, a combined small-plus-big blind post with
 * an amount, "folds" at line end, and "checks" at line end. Each Regex sets its pattern, options
 * and group count, and names a factory whose only job is to create the matching runner. The base
 * engine calls the runner's FindFirstChar to pick a start position, then Go to try a match there,
 * and uses InitTrackCount to size its stacks. Go is a state loop that pushes numbered undo records
 * onto runtrack and saved positions onto runstack, and pops those records in its backtrack state
 * whenever a step fails. In every runner, group 1 is the text before the colon, and in the two
 * blind runners group 2 is the amount.
 */
#pragma warning disable 1591

namespace VelvaTix.UserActionPatterns
{
    using System;
    using System.CodeDom.Compiler;
    using System.Globalization;
    using System.Text.RegularExpressions;
    
    
    /// <summary>
    /// A custom Regex class that uses a RegexRunnerFactory built
    /// for the regular expression "(.*)\:(?:\sposts\sbig\sblind|\spost\snow|\spost\sdead)\s\u20AC?([,.\d]+)".
    /// </summary>
    public class PostBigBlind : Regex {
        
        /// <summary>
        /// Constructs the derived Regex class.
        /// </summary>
        public PostBigBlind() {
            // The string is stored on the base Regex, but matching runs through the runner the
            // factory creates, so editing this pattern alone does not change what matches;
            // PostBigBlindRunner.Go must be changed to match.
            this.pattern = "(.*)\\:(?:\\sposts\\sbig\\sblind|\\spost\\snow|\\spost\\sdead)\\s\\u20AC?" +
            "([,.\\d]+)";
            // The runner does the case folding itself: it lowers each input character with the
            // current culture and compares it against lower-case literals.
            this.roptions = RegexOptions.IgnoreCase | RegexOptions.Compiled;
            this.factory = new PostBigBlindFactory();
            // Three slots, for group 0 (whole match), group 1 (text before the colon) and group 2
            // (amount); these are the indices the runner passes to Capture.
            this.capsize = 3;
            // Called after pattern, options, factory and capsize are assigned, because the base
            // class reads those fields.
            InitializeReferences();
        }
    }
    
    /// <summary>
    /// Implements a runner factory customized for a
    /// specific regular expression.
    /// </summary>
    internal class PostBigBlindFactory : RegexRunnerFactory {
        
        /// <summary>
        /// Returns an instance of a runner customized for a
        /// specific regular expression.
        /// </summary>
        protected override RegexRunner CreateInstance() {
            // A fresh runner per call, so the match state kept in runner fields starts empty each
            // time.
            return new PostBigBlindRunner();
        }
    }
    
    /// <summary>
    /// Implements a regular expression runner customized for a
    /// specific regular expression.
    /// </summary>
    internal class PostBigBlindRunner : RegexRunner {
        
        /// <summary>
        /// These strings use the engine's encoded character-class format read by
        /// RegexRunner.CharInClass, not plain lists of characters. SpaceClass is tested where the
        /// pattern has \s, AmountClass for each amount character, and NonNewlineClass only in
        /// FindFirstChar.
        /// </summary>
        private const string SpaceClass = "\0\0\u0001d";
        private const string AmountClass = "\0\u0004\u0001,-./\t";
        private const string NonNewlineClass = "\0\u0003\0\0\n\u000B";
        
        /// <summary>
        /// Switch labels for Go's state loop, marking where matching resumes. They are separate
        /// from the numeric undo codes (0 to 7) pushed onto runtrack, so do not mix the two up.
        /// </summary>
        private const int StateName = 0;
        private const int StatePostNow = 1;
        private const int StatePostDead = 2;
        private const int StateAmount = 3;
        private const int StateDigits = 4;
        private const int StateCapture = 5;
        /// <summary>
        /// Entered on any failed step; it pops one undo record and either resumes another state or
        /// stays here to pop the next.
        /// </summary>
        private const int StateBacktrack = 6;
        
        /// <summary>
        /// Scans the string to find the first match. Uses the Match object
        /// both to feed text in and as a place to store matches that are found.
        /// </summary>
        protected override void Go() {
            // Base fields are copied into locals for the loop. runtrackpos and runstackpos are
            // written back before EnsureStorage, and runtextpos is written back on each return.
            int runtextpos_local;
            string runtext_local = runtext;
            int runtrackpos_local;
            int[] runtrack_local;
            int runstackpos_local;
            int[] runstack_local;
            int temp;
            int temp2;
            int textend_local = runtextend;
            runtextpos_local = runtextpos;
            runtrack_local = runtrack;
            runtrackpos_local = runtrackpos;
            runstack_local = runstack;
            runstackpos_local = runstackpos;
            // Bottom undo record, code 0 above the start position. When backtracking reaches it,
            // runtextpos is reset to the start and Go returns with no capture, meaning no match
            // from here.
            runtrack_local[--runtrackpos_local] = runtextpos_local;
            runtrack_local[--runtrackpos_local] = 0;
            // The start position goes onto runstack twice. StateName pops one as the start of
            // group 1 and StateCapture pops the other as the start of group 0. Each push has a
            // code-1 record so backtracking can discard it.
            runstack_local[--runstackpos_local] = runtextpos_local;
            runtrack_local[--runtrackpos_local] = 1;
            runstack_local[--runstackpos_local] = runtextpos_local;
            runtrack_local[--runtrackpos_local] = 1;
            // Greedy (.*): consume characters until a lowered '\n' or the end of text. temp is the
            // room available and temp2 counts down what is left unread.
            temp2 = (temp = textend_local - runtextpos_local) + 1;
            while (--temp2 > 0) {
                if (char.ToLower(runtext_local[runtextpos_local++], CultureInfo.CurrentCulture) == '\n') {
                    runtextpos_local--;
                    break;
                }
            }
            // If at least one character was taken, push the remaining give-backs, the position
            // after the first give-back, and code 2. For "ab:" from 0, temp = 3 and temp2 ends at
            // 0, so it pushes 2 and position 2. Backtracking then retries with group 1 = "ab" and
            // the ':' matches.
            if (temp > temp2) {
                runtrack_local[--runtrackpos_local] = temp - temp2 - 1;
                runtrack_local[--runtrackpos_local] = runtextpos_local - 1;
                runtrack_local[--runtrackpos_local] = 2;
            }
            int state = StateName;
            while (true) {
                switch (state) {
                    case StateName:
                        // Pops the start of group 1 and captures from it to the current position.
                        // Code 3 with that start lets backtracking restore the runstack entry and
                        // undo this capture before .* gives back another character.
                        temp = runstack_local[runstackpos_local++];
                        Capture(1, temp, runtextpos_local);
                        runtrack_local[--runtrackpos_local] = temp;
                        runtrack_local[--runtrackpos_local] = 3;
                        // A missing colon backtracks into the .* record, so the next try has group
                        // 1 one character shorter. Because .* is greedy, the last colon that fits
                        // wins: in "A: B: posts big blind 1" group 1 is "A: B".
                        if ((runtextpos_local >= textend_local) || (char.ToLower(runtext_local[runtextpos_local++], CultureInfo.CurrentCulture) != ':')) {
                            state = StateBacktrack;
                            continue;
                        }
                        // Code 4 saves the position just after the colon. If "posts big blind"
                        // fails, backtracking returns here and tries "post now", which keeps the
                        // pattern's order of alternatives.
                        runtrack_local[--runtrackpos_local] = runtextpos_local;
                        runtrack_local[--runtrackpos_local] = 4;
                        // A failed MatchSpaceAndWord may leave the position partly advanced. The
                        // code-4 record above resets it, so the next alternative starts just after
                        // the colon.
                        if (!MatchSpaceAndWord(runtext_local, ref runtextpos_local, textend_local, "posts")
                            || !MatchSpaceAndWord(runtext_local, ref runtextpos_local, textend_local, "big")
                            || !MatchSpaceAndWord(runtext_local, ref runtextpos_local, textend_local, "blind")) {
                            state = StateBacktrack;
                            continue;
                        }
                        state = StateAmount;
                        continue;
                    
                    case StatePostNow:
                        // Code 5 saves the same position after the colon, so a failed "post now"
                        // falls through to "post dead".
                        runtrack_local[--runtrackpos_local] = runtextpos_local;
                        runtrack_local[--runtrackpos_local] = 5;
                        if (!MatchSpaceAndWord(runtext_local, ref runtextpos_local, textend_local, "post")
                            || !MatchSpaceAndWord(runtext_local, ref runtextpos_local, textend_local, "now")) {
                            state = StateBacktrack;
                            continue;
                        }
                        state = StateAmount;
                        continue;
                    
                    case StatePostDead:
                        // The last alternative pushes no record. If it fails, backtracking reaches
                        // the .* record and retries the whole line with a shorter group 1.
                        if (!MatchSpaceAndWord(runtext_local, ref runtextpos_local, textend_local, "post")
                            || !MatchSpaceAndWord(runtext_local, ref runtextpos_local, textend_local, "dead")) {
                            state = StateBacktrack;
                            continue;
                        }
                        state = StateAmount;
                        continue;
                    
                    case StateAmount:
                        // One \s-class character is required between the blind wording and the
                        // amount.
                        if ((runtextpos_local >= textend_local) || !RegexRunner.CharInClass(char.ToLower(runtext_local[runtextpos_local++], CultureInfo.CurrentCulture), SpaceClass)) {
                            state = StateBacktrack;
                            continue;
                        }
                        temp = textend_local - runtextpos_local;
                        if ((textend_local - runtextpos_local) >= 1) {
                            temp = 1;
                        }
                        temp2 = temp + 1;
                        while (--temp2 > 0) {
                            if (char.ToLower(runtext_local[runtextpos_local++], CultureInfo.CurrentCulture) != '\u20AC') {
                                runtextpos_local--;
                                break;
                            }
                        }
                        // This runs only when the character was taken (temp 1, temp2 0). It pushes
                        // 0 further give-backs, the position before the character, and code 6, so
                        // backtracking can retry the amount without it.
                        if (temp > temp2) {
                            runtrack_local[--runtrackpos_local] = temp - temp2 - 1;
                            runtrack_local[--runtrackpos_local] = runtextpos_local - 1;
                            runtrack_local[--runtrackpos_local] = 6;
                        }
                        state = StateDigits;
                        continue;
                    
                    case StateDigits:
                        // The start of group 2 goes onto runstack, with code 1 so a failed amount
                        // discards it.
                        runstack_local[--runstackpos_local] = runtextpos_local;
                        runtrack_local[--runtrackpos_local] = 1;
                        // The first amount character is required, because the pattern's quantifier
                        // is one-or-more. Without it, matching backtracks.
                        if ((1 > textend_local - runtextpos_local) || !RegexRunner.CharInClass(char.ToLower(runtext_local[runtextpos_local++], CultureInfo.CurrentCulture), AmountClass)) {
                            state = StateBacktrack;
                            continue;
                        }
                        // Greedy loop over any further AmountClass characters, counted down in the
                        // same way as the .* loop.
                        temp2 = (temp = textend_local - runtextpos_local) + 1;
                        while (--temp2 > 0) {
                            if (!RegexRunner.CharInClass(char.ToLower(runtext_local[runtextpos_local++], CultureInfo.CurrentCulture), AmountClass)) {
                                runtextpos_local--;
                                break;
                            }
                        }
                        // Code 7 records how many extra amount characters could be given back, and
                        // the position after giving back the first one.
                        if (temp > temp2) {
                            runtrack_local[--runtrackpos_local] = temp - temp2 - 1;
                            runtrack_local[--runtrackpos_local] = runtextpos_local - 1;
                            runtrack_local[--runtrackpos_local] = 7;
                        }
                        state = StateCapture;
                        continue;
                    
                    case StateCapture:
                        // Runstack is last-in-first-out, so the start of group 2 comes off before
                        // the start of group 0 that was pushed at the top of Go. Both captures end
                        // at the current position.
                        temp = runstack_local[runstackpos_local++];
                        Capture(2, temp, runtextpos_local);
                        runtrack_local[--runtrackpos_local] = temp;
                        runtrack_local[--runtrackpos_local] = 3;
                        temp = runstack_local[runstackpos_local++];
                        Capture(0, temp, runtextpos_local);
                        runtrack_local[--runtrackpos_local] = temp;
                        runtrack_local[--runtrackpos_local] = 3;
                        // The match end goes back into runtextpos. Returning after a group 0
                        // capture signals success to the base class.
                        runtextpos = runtextpos_local;
                        return;
                    
                    case StateBacktrack:
                        // EnsureStorage may enlarge runtrack and runstack, which can replace the
                        // arrays. Positions are written back first and the arrays and positions
                        // are reloaded after.
                        runtrackpos = runtrackpos_local;
                        runstackpos = runstackpos_local;
                        EnsureStorage();
                        runtrackpos_local = runtrackpos;
                        runstackpos_local = runstackpos;
                        runtrack_local = runtrack;
                        runstack_local = runstack;
                        // Each record is a code on top with its data below it, in the reverse of
                        // push order. The code decides which data words to pop and where to
                        // resume.
                        switch (runtrack_local[runtrackpos_local++]) {
                            // Code 1 drops one runstack entry and stays in StateBacktrack to pop
                            // the next record.
                            case 1:
                                runstackpos_local++;
                                continue;
                            
                            // Code 2 resumes .* one character shorter, and pushes the record again
                            // with one fewer give-back while any remain. In the "ab:" example, (2,
                            // pos 2) becomes (1, pos 1).
                            case 2:
                                runtextpos_local = runtrack_local[runtrackpos_local++];
                                temp = runtrack_local[runtrackpos_local++];
                                if (temp > 0) {
                                    runtrack_local[--runtrackpos_local] = temp - 1;
                                    runtrack_local[--runtrackpos_local] = runtextpos_local - 1;
                                    runtrack_local[--runtrackpos_local] = 2;
                                }
                                state = StateName;
                                continue;
                            
                            // Code 3 puts the popped group start back on runstack and calls
                            // Uncapture, so the capture and stack look as they did before the
                            // capture.
                            case 3:
                                runstack_local[--runstackpos_local] = runtrack_local[runtrackpos_local++];
                                Uncapture();
                                continue;
                            
                            // Code 4 resets to just after the colon and tries the "post now"
                            // alternative.
                            case 4:
                                runtextpos_local = runtrack_local[runtrackpos_local++];
                                state = StatePostNow;
                                continue;
                            
                            // Code 5 resets to just after the colon and tries the "post dead"
                            // alternative.
                            case 5:
                                runtextpos_local = runtrack_local[runtrackpos_local++];
                                state = StatePostDead;
                                continue;
                            
                            case 6:
                                runtextpos_local = runtrack_local[runtrackpos_local++];
                                temp = runtrack_local[runtrackpos_local++];
                                if (temp > 0) {
                                    runtrack_local[--runtrackpos_local] = temp - 1;
                                    runtrack_local[--runtrackpos_local] = runtextpos_local - 1;
                                    runtrack_local[--runtrackpos_local] = 6;
                                }
                                state = StateDigits;
                                continue;
                            
                            // Code 7 makes the amount one character shorter and goes back to
                            // capturing.
                            case 7:
                                runtextpos_local = runtrack_local[runtrackpos_local++];
                                temp = runtrack_local[runtrackpos_local++];
                                if (temp > 0) {
                                    runtrack_local[--runtrackpos_local] = temp - 1;
                                    runtrack_local[--runtrackpos_local] = runtextpos_local - 1;
                                    runtrack_local[--runtrackpos_local] = 7;
                                }
                                state = StateCapture;
                                continue;
                            
                            // Reached only by the code-0 bottom record. It restores the start
                            // position and returns with no capture.
                            default:
                                runtextpos = runtrack_local[runtrackpos_local++];
                                return;
                        }
                }
            }
        }
        
        /// <summary>
        /// Matches one whitespace character followed by the given lower-case word,
        /// ignoring case, and advances the position past it on success.
        /// </summary>
        internal static bool MatchSpaceAndWord(string text, ref int pos, int end, string word) {
            // The position moves past the \s character before the length check, so a failure can
            // leave it advanced; callers rely on their backtrack records to reset it. The length
            // check keeps the loop below inside the text. word must be lower-case because input
            // characters are lowered.
            if ((pos >= end) || !RegexRunner.CharInClass(char.ToLower(text[pos++], CultureInfo.CurrentCulture), SpaceClass) || (word.Length > end - pos)) {
                return false;
            }
            for (int i = 0; i < word.Length; i++) {
                // Compares at pos + i without moving pos, so the position moves only once the
                // whole word matches.
                if (char.ToLower(text[pos + i], CultureInfo.CurrentCulture) != word[i]) {
                    return false;
                }
            }
            pos += word.Length;
            return true;
        }
        
        /// <summary>
        /// The responsibility of FindFirstChar() is to advance <c>runtextpos</c>
        /// until the next possible match. In some cases, FindFirstChar can do
        /// nothing more than set runtextpos to <c>runtextend</c> (i.e., one
        /// character past the last character of the string). Returns true if the
        /// <c>runtextpos</c> was advanced to a possible match, false if no more
        /// matches are possible.
        /// </summary>
        protected override bool FindFirstChar() {
            // Moves runtextpos to the first character in NonNewlineClass and returns true. If no
            // such character exists, runtextpos ends at runtextend and it returns false. If
            // nothing is left to scan, it returns false without moving runtextpos.
            int runtextpos_local = runtextpos;
            string runtext_local = runtext;
            int temp = runtextend - runtextpos_local;
            if (temp > 0) {
                bool found = false;
                while (temp-- > 0) {
                    if (RegexRunner.CharInClass(char.ToLower(runtext_local[runtextpos_local++], CultureInfo.CurrentCulture), NonNewlineClass)) {
                        // Steps back so runtextpos points at the found character, not one past it.
                        runtextpos_local--;
                        found = true;
                        break;
                    }
                }
                runtextpos = runtextpos_local;
                return found;
            }
            return false;
        }
        
        /// <summary>
        /// Called by the base RegexRunner class to determine the maximum
        /// size of the tracking stack.
        /// </summary>
        protected override void InitTrackCount() {
            // The base class sizes the track and stack arrays from this count and grows them
            // through EnsureStorage. Here it allows for the extra alternative records (codes 4 and
            // 5).
            this.runtrackcount = 14;
        }
    }
    
    /// <summary>
    /// A custom Regex class that uses a RegexRunnerFactory built
    /// for the regular expression "(.*)\:\sposts\ssmall\sblind\s\+\sbig\sblind\s\u20AC?([,.\d]+)".
    /// </summary>
    public class PostBigAndSmallBlind : Regex {
        
        /// <summary>
        /// Constructs the derived Regex class.
        /// </summary>
        public PostBigAndSmallBlind() {
            // The pattern has no alternatives, so its runner needs only the .*, optional-character
            // and amount backtrack points. As with the pattern above, editing this string does not
            // change PostBigAndSmallBlindRunner.Go.
            this.pattern = "(.*)\\:\\sposts\\ssmall\\sblind\\s\\+\\sbig\\sblind\\s\\u20AC?([,.\\d]+)";
            this.roptions = RegexOptions.IgnoreCase | RegexOptions.Compiled;
            this.factory = new PostBigAndSmallBlindFactory();
            // Groups 0, 1 and 2 as in PostBigBlind: whole match, text before the colon, amount.
            this.capsize = 3;
            InitializeReferences();
        }
    }
    
    /// <summary>
    /// Implements a runner factory customized for a
    /// specific regular expression.
    /// </summary>
    internal class PostBigAndSmallBlindFactory : RegexRunnerFactory {
        
        /// <summary>
        /// Returns an instance of a runner customized for a
        /// specific regular expression.
        /// </summary>
        protected override RegexRunner CreateInstance() {
            // Fresh runner per call, so no match state carries over.
            return new PostBigAndSmallBlindRunner();
        }
    }
    
    /// <summary>
    /// Implements a regular expression runner customized for a
    /// specific regular expression.
    /// </summary>
    internal class PostBigAndSmallBlindRunner : RegexRunner {
        
        /// <summary>
        /// Same encoded class strings and roles as in PostBigBlindRunner: \s positions, amount
        /// characters, and the FindFirstChar scan.
        /// </summary>
        private const string SpaceClass = "\0\0\u0001d";
        private const string AmountClass = "\0\u0004\u0001,-./\t";
        private const string NonNewlineClass = "\0\u0003\0\0\n\u000B";
        
        /// <summary>
        /// Switch labels only. The undo codes on runtrack run from 0 to 5 and are numbered
        /// separately.
        /// </summary>
        private const int StateName = 0;
        private const int StateDigits = 1;
        private const int StateCapture = 2;
        private const int StateBacktrack = 3;
        
        /// <summary>
        /// Scans the string to find the first match. Uses the Match object
        /// both to feed text in and as a place to store matches that are found.
        /// </summary>
        protected override void Go() {
            int runtextpos_local;
            string runtext_local = runtext;
            int runtrackpos_local;
            int[] runtrack_local;
            int runstackpos_local;
            int[] runstack_local;
            int temp;
            int temp2;
            int textend_local = runtextend;
            runtextpos_local = runtextpos;
            runtrack_local = runtrack;
            runtrackpos_local = runtrackpos;
            runstack_local = runstack;
            runstackpos_local = runstackpos;
            // Code 0 over the start position forms the bottom record; popping it ends the attempt
            // with no match.
            runtrack_local[--runtrackpos_local] = runtextpos_local;
            runtrack_local[--runtrackpos_local] = 0;
            // Two copies of the start position, for group 1 and group 0, each with a code-1 record
            // so backtracking can discard it.
            runstack_local[--runstackpos_local] = runtextpos_local;
            runtrack_local[--runtrackpos_local] = 1;
            runstack_local[--runstackpos_local] = runtextpos_local;
            runtrack_local[--runtrackpos_local] = 1;
            // Greedy (.*) up to a '\n' or end of text. It is followed by the same give-back record
            // (code 2) as in PostBigBlindRunner.
            temp2 = (temp = textend_local - runtextpos_local) + 1;
            while (--temp2 > 0) {
                if (char.ToLower(runtext_local[runtextpos_local++], CultureInfo.CurrentCulture) == '\n') {
                    runtextpos_local--;
                    break;
                }
            }
            // Pushed only if .* took something, recording the give-backs left after the first.
            // With "xy:" that is 2 more, at position 2.
            if (temp > temp2) {
                runtrack_local[--runtrackpos_local] = temp - temp2 - 1;
                runtrack_local[--runtrackpos_local] = runtextpos_local - 1;
                runtrack_local[--runtrackpos_local] = 2;
            }
            int state = StateName;
            while (true) {
                switch (state) {
                    case StateName:
                        // Captures group 1 from the popped start to the current position. The
                        // code-3 record undoes it before .* is shortened.
                        temp = runstack_local[runstackpos_local++];
                        Capture(1, temp, runtextpos_local);
                        runtrack_local[--runtrackpos_local] = temp;
                        runtrack_local[--runtrackpos_local] = 3;
                        // The whole fixed text is one chain: colon, "posts small blind", \s, '+',
                        // "big blind", \s. With no alternatives, no record is pushed after the
                        // colon. Any failure unwinds to the .* record, which also resets the
                        // partly advanced position.
                        if ((runtextpos_local >= textend_local) || (char.ToLower(runtext_local[runtextpos_local++], CultureInfo.CurrentCulture) != ':')
                            || !MatchSpaceAndWord(runtext_local, ref runtextpos_local, textend_local, "posts")
                            || !MatchSpaceAndWord(runtext_local, ref runtextpos_local, textend_local, "small")
                            || !MatchSpaceAndWord(runtext_local, ref runtextpos_local, textend_local, "blind")
                            || (runtextpos_local >= textend_local) || !RegexRunner.CharInClass(char.ToLower(runtext_local[runtextpos_local++], CultureInfo.CurrentCulture), SpaceClass)
                            || (runtextpos_local >= textend_local) || (char.ToLower(runtext_local[runtextpos_local++], CultureInfo.CurrentCulture) != '+')
                            || !MatchSpaceAndWord(runtext_local, ref runtextpos_local, textend_local, "big")
                            || !MatchSpaceAndWord(runtext_local, ref runtextpos_local, textend_local, "blind")
                            || (runtextpos_local >= textend_local) || !RegexRunner.CharInClass(char.ToLower(runtext_local[runtextpos_local++], CultureInfo.CurrentCulture), SpaceClass)) {
                            state = StateBacktrack;
                            continue;
                        }
                        temp = textend_local - runtextpos_local;
                        if ((textend_local - runtextpos_local) >= 1) {
                            temp = 1;
                        }
                        temp2 = temp + 1;
                        while (--temp2 > 0) {
                            if (char.ToLower(runtext_local[runtextpos_local++], CultureInfo.CurrentCulture) != '\u20AC') {
                                runtextpos_local--;
                                break;
                            }
                        }
                        // When the character was taken, code 4 lets backtracking retry the amount
                        // from just before it.
                        if (temp > temp2) {
                            runtrack_local[--runtrackpos_local] = temp - temp2 - 1;
                            runtrack_local[--runtrackpos_local] = runtextpos_local - 1;
                            runtrack_local[--runtrackpos_local] = 4;
                        }
                        state = StateDigits;
                        continue;
                    
                    case StateDigits:
                        // The start of group 2, with code 1 so a failed amount discards it.
                        runstack_local[--runstackpos_local] = runtextpos_local;
                        runtrack_local[--runtrackpos_local] = 1;
                        // At least one AmountClass character is needed; otherwise matching
                        // backtracks.
                        if ((1 > textend_local - runtextpos_local) || !RegexRunner.CharInClass(char.ToLower(runtext_local[runtextpos_local++], CultureInfo.CurrentCulture), AmountClass)) {
                            state = StateBacktrack;
                            continue;
                        }
                        // Greedily takes the rest of the amount.
                        temp2 = (temp = textend_local - runtextpos_local) + 1;
                        while (--temp2 > 0) {
                            if (!RegexRunner.CharInClass(char.ToLower(runtext_local[runtextpos_local++], CultureInfo.CurrentCulture), AmountClass)) {
                                runtextpos_local--;
                                break;
                            }
                        }
                        // Code 5 allows shortening the amount by one character per backtrack.
                        if (temp > temp2) {
                            runtrack_local[--runtrackpos_local] = temp - temp2 - 1;
                            runtrack_local[--runtrackpos_local] = runtextpos_local - 1;
                            runtrack_local[--runtrackpos_local] = 5;
                        }
                        state = StateCapture;
                        continue;
                    
                    case StateCapture:
                        // The start of group 2 is on top of runstack, then the start of group 0.
                        // Both captures end here.
                        temp = runstack_local[runstackpos_local++];
                        Capture(2, temp, runtextpos_local);
                        runtrack_local[--runtrackpos_local] = temp;
                        runtrack_local[--runtrackpos_local] = 3;
                        temp = runstack_local[runstackpos_local++];
                        Capture(0, temp, runtextpos_local);
                        runtrack_local[--runtrackpos_local] = temp;
                        runtrack_local[--runtrackpos_local] = 3;
                        // Stores the match end and returns with group 0 captured, which means
                        // success.
                        runtextpos = runtextpos_local;
                        return;
                    
                    case StateBacktrack:
                        // Positions are written back before EnsureStorage, which may replace the
                        // arrays; locals are reloaded after.
                        runtrackpos = runtrackpos_local;
                        runstackpos = runstackpos_local;
                        EnsureStorage();
                        runtrackpos_local = runtrackpos;
                        runstackpos_local = runstackpos;
                        runtrack_local = runtrack;
                        runstack_local = runstack;
                        // The popped code chooses the undo action, with the data words below it.
                        switch (runtrack_local[runtrackpos_local++]) {
                            // Code 1 discards one runstack entry and keeps unwinding.
                            case 1:
                                runstackpos_local++;
                                continue;
                            
                            // Code 2 shortens .* by one character and keeps the record while
                            // give-backs remain, then retries from StateName.
                            case 2:
                                runtextpos_local = runtrack_local[runtrackpos_local++];
                                temp = runtrack_local[runtrackpos_local++];
                                if (temp > 0) {
                                    runtrack_local[--runtrackpos_local] = temp - 1;
                                    runtrack_local[--runtrackpos_local] = runtextpos_local - 1;
                                    runtrack_local[--runtrackpos_local] = 2;
                                }
                                state = StateName;
                                continue;
                            
                            // Code 3 restores the group start to runstack and undoes the last
                            // capture.
                            case 3:
                                runstack_local[--runstackpos_local] = runtrack_local[runtrackpos_local++];
                                Uncapture();
                                continue;
                            
                            case 4:
                                runtextpos_local = runtrack_local[runtrackpos_local++];
                                temp = runtrack_local[runtrackpos_local++];
                                if (temp > 0) {
                                    runtrack_local[--runtrackpos_local] = temp - 1;
                                    runtrack_local[--runtrackpos_local] = runtextpos_local - 1;
                                    runtrack_local[--runtrackpos_local] = 4;
                                }
                                state = StateDigits;
                                continue;
                            
                            // Code 5 shortens the amount by one and captures again.
                            case 5:
                                runtextpos_local = runtrack_local[runtrackpos_local++];
                                temp = runtrack_local[runtrackpos_local++];
                                if (temp > 0) {
                                    runtrack_local[--runtrackpos_local] = temp - 1;
                                    runtrack_local[--runtrackpos_local] = runtextpos_local - 1;
                                    runtrack_local[--runtrackpos_local] = 5;
                                }
                                state = StateCapture;
                                continue;
                            
                            // Only the code-0 bottom record lands here. It restores the start
                            // position and returns without a match.
                            default:
                                runtextpos = runtrack_local[runtrackpos_local++];
                                return;
                        }
                }
            }
        }
        
        /// <summary>
        /// Matches one whitespace character followed by the given lower-case word,
        /// ignoring case, and advances the position past it on success.
        /// </summary>
        private static bool MatchSpaceAndWord(string text, ref int pos, int end, string word) {
            // The \s character is consumed before the length check, so a failure can leave pos
            // advanced; the .* record resets it. The literal word must be lower-case.
            if ((pos >= end) || !RegexRunner.CharInClass(char.ToLower(text[pos++], CultureInfo.CurrentCulture), SpaceClass) || (word.Length > end - pos)) {
                return false;
            }
            for (int i = 0; i < word.Length; i++) {
                // Compares character by character, and pos does not move until every character
                // matches.
                if (char.ToLower(text[pos + i], CultureInfo.CurrentCulture) != word[i]) {
                    return false;
                }
            }
            pos += word.Length;
            return true;
        }
        
        /// <summary>
        /// The responsibility of FindFirstChar() is to advance <c>runtextpos</c>
        /// until the next possible match. In some cases, FindFirstChar can do
        /// nothing more than set runtextpos to <c>runtextend</c> (i.e., one
        /// character past the last character of the string). Returns true if the
        /// <c>runtextpos</c> was advanced to a possible match, false if no more
        /// matches are possible.
        /// </summary>
        protected override bool FindFirstChar() {
            // Finds the next NonNewlineClass character from runtextpos. It returns false, with
            // runtextpos at runtextend, if none is found.
            int runtextpos_local = runtextpos;
            string runtext_local = runtext;
            int temp = runtextend - runtextpos_local;
            if (temp > 0) {
                bool found = false;
                while (temp-- > 0) {
                    if (RegexRunner.CharInClass(char.ToLower(runtext_local[runtextpos_local++], CultureInfo.CurrentCulture), NonNewlineClass)) {
                        // Steps back so the match starts at the found character.
                        runtextpos_local--;
                        found = true;
                        break;
                    }
                }
                runtextpos = runtextpos_local;
                return found;
            }
            return false;
        }
        
        /// <summary>
        /// Called by the base RegexRunner class to determine the maximum
        /// size of the tracking stack.
        /// </summary>
        protected override void InitTrackCount() {
            // Smaller than the PostBigBlind runner's count because this pattern has no alternative
            // records.
            this.runtrackcount = 10;
        }
    }
    
    /// <summary>
    /// A custom Regex class that uses a RegexRunnerFactory built
    /// for the regular expression "(.*)\:\sfolds$".
    /// </summary>
    public class Fold : Regex {
        
        /// <summary>
        /// Constructs the derived Regex class.
        /// </summary>
        public Fold() {
            // The trailing $ means "folds" must end the text, or be followed only by a final '\n'.
            // Go checks this directly, so the string itself does not drive matching.
            this.pattern = "(.*)\\:\\sfolds$";
            this.roptions = RegexOptions.IgnoreCase | RegexOptions.Compiled;
            this.factory = new FoldFactory();
            // Two slots, for group 0 and group 1. This pattern has no amount group.
            this.capsize = 2;
            InitializeReferences();
        }
    }
    
    /// <summary>
    /// Implements a runner factory customized for a
    /// specific regular expression.
    /// </summary>
    internal class FoldFactory : RegexRunnerFactory {
        
        /// <summary>
        /// Returns an instance of a runner customized for a
        /// specific regular expression.
        /// </summary>
        protected override RegexRunner CreateInstance() {
            // Fresh runner per call.
            return new FoldRunner();
        }
    }
    
    /// <summary>
    /// Implements a regular expression runner customized for a
    /// specific regular expression.
    /// </summary>
    internal class FoldRunner : RegexRunner {
        
        /// <summary>
        /// Encoded class strings read by CharInClass. SpaceClass is tested at the \s and
        /// NonNewlineClass in FindFirstChar.
        /// </summary>
        private const string SpaceClass = "\0\0\u0001d";
        private const string NonNewlineClass = "\0\u0003\0\0\n\u000B";
        
        /// <summary>
        /// Only two states: one forward check, and backtracking.
        /// </summary>
        private const int StateName = 0;
        private const int StateBacktrack = 1;
        
        /// <summary>
        /// Scans the string to find the first match. Uses the Match object
        /// both to feed text in and as a place to store matches that are found.
        /// </summary>
        protected override void Go() {
            int runtextpos_local;
            string runtext_local = runtext;
            int runtrackpos_local;
            int[] runtrack_local;
            int runstackpos_local;
            int[] runstack_local;
            int temp;
            int temp2;
            int textend_local = runtextend;
            runtextpos_local = runtextpos;
            runtrack_local = runtrack;
            runtrackpos_local = runtrackpos;
            runstack_local = runstack;
            runstackpos_local = runstackpos;
            // Bottom record with code 0; popping it ends the attempt with no match.
            runtrack_local[--runtrackpos_local] = runtextpos_local;
            runtrack_local[--runtrackpos_local] = 0;
            // The start position twice: one copy for group 1 in StateName, one for group 0 after
            // the checks.
            runstack_local[--runstackpos_local] = runtextpos_local;
            runtrack_local[--runtrackpos_local] = 1;
            runstack_local[--runstackpos_local] = runtextpos_local;
            runtrack_local[--runtrackpos_local] = 1;
            // Greedy (.*) to the first '\n' or end of text, with a code-2 record of how many
            // characters can be given back.
            temp2 = (temp = textend_local - runtextpos_local) + 1;
            while (--temp2 > 0) {
                if (char.ToLower(runtext_local[runtextpos_local++], CultureInfo.CurrentCulture) == '\n') {
                    runtextpos_local--;
                    break;
                }
            }
            if (temp > temp2) {
                runtrack_local[--runtrackpos_local] = temp - temp2 - 1;
                runtrack_local[--runtrackpos_local] = runtextpos_local - 1;
                runtrack_local[--runtrackpos_local] = 2;
            }
            int state = StateName;
            while (true) {
                switch (state) {
                    case StateName:
                        temp = runstack_local[runstackpos_local++];
                        // Captures group 1 up to the current position. The code-3 record lets
                        // backtracking undo it before .* is shortened.
                        Capture(1, temp, runtextpos_local);
                        runtrack_local[--runtrackpos_local] = temp;
                        runtrack_local[--runtrackpos_local] = 3;
                        // Requires the colon, then \s and "folds". Any failure unwinds to the .*
                        // record.
                        if ((runtextpos_local >= textend_local) || (char.ToLower(runtext_local[runtextpos_local++], CultureInfo.CurrentCulture) != ':')
                            || !MatchSpaceAndWord(runtext_local, ref runtextpos_local, textend_local, "folds")
                            || (runtextpos_local < textend_local - 1)
                            || ((runtextpos_local < textend_local) && (runtext_local[runtextpos_local] != '\n'))) {
                            state = StateBacktrack;
                            continue;
                        }
                        // Group 0 ends before any final '\n', because the $ check does not consume
                        // it.
                        temp = runstack_local[runstackpos_local++];
                        Capture(0, temp, runtextpos_local);
                        runtrack_local[--runtrackpos_local] = temp;
                        runtrack_local[--runtrackpos_local] = 3;
                        // Returns after capturing group 0, which signals a match ending at
                        // runtextpos.
                        runtextpos = runtextpos_local;
                        return;
                    
                    case StateBacktrack:
                        // Positions are written back before EnsureStorage, which may replace the
                        // arrays, and the locals are reloaded after.
                        runtrackpos = runtrackpos_local;
                        runstackpos = runstackpos_local;
                        EnsureStorage();
                        runtrackpos_local = runtrackpos;
                        runstackpos_local = runstackpos;
                        runtrack_local = runtrack;
                        runstack_local = runstack;
                        switch (runtrack_local[runtrackpos_local++]) {
                            // Code 1 drops a runstack entry and keeps unwinding.
                            case 1:
                                runstackpos_local++;
                                continue;
                            
                            // Code 2 shortens .* by one and retries the checks. Because it gives
                            // back from the longest first, the last colon that can be followed by
                            // " folds" at the line end is chosen.
                            case 2:
                                runtextpos_local = runtrack_local[runtrackpos_local++];
                                temp = runtrack_local[runtrackpos_local++];
                                if (temp > 0) {
                                    runtrack_local[--runtrackpos_local] = temp - 1;
                                    runtrack_local[--runtrackpos_local] = runtextpos_local - 1;
                                    runtrack_local[--runtrackpos_local] = 2;
                                }
                                state = StateName;
                                continue;
                            
                            // Code 3 restores the group start and removes the last capture.
                            case 3:
                                runstack_local[--runstackpos_local] = runtrack_local[runtrackpos_local++];
                                Uncapture();
                                continue;
                            
                            // Code 0 bottom record: restore the start position and report no
                            // match.
                            default:
                                runtextpos = runtrack_local[runtrackpos_local++];
                                return;
                        }
                }
            }
        }
        
        /// <summary>
        /// Matches one whitespace character followed by the given lower-case word,
        /// ignoring case, and advances the position past it on success.
        /// </summary>
        private static bool MatchSpaceAndWord(string text, ref int pos, int end, string word) {
            // The \s character is consumed before the length check, so a failure can leave pos
            // advanced; the .* record resets it. word must be lower-case.
            if ((pos >= end) || !RegexRunner.CharInClass(char.ToLower(text[pos++], CultureInfo.CurrentCulture), SpaceClass) || (word.Length > end - pos)) {
                return false;
            }
            for (int i = 0; i < word.Length; i++) {
                // The comparison does not move pos, which advances only on a full match.
                if (char.ToLower(text[pos + i], CultureInfo.CurrentCulture) != word[i]) {
                    return false;
                }
            }
            pos += word.Length;
            return true;
        }
        
        /// <summary>
        /// The responsibility of FindFirstChar() is to advance <c>runtextpos</c>
        /// until the next possible match. In some cases, FindFirstChar can do
        /// nothing more than set runtextpos to <c>runtextend</c> (i.e., one
        /// character past the last character of the string). Returns true if the
        /// <c>runtextpos</c> was advanced to a possible match, false if no more
        /// matches are possible.
        /// </summary>
        protected override bool FindFirstChar() {
            // Advances to the first NonNewlineClass character and returns true. It returns false,
            // with runtextpos at runtextend, when there is none.
            int runtextpos_local = runtextpos;
            string runtext_local = runtext;
            int temp = runtextend - runtextpos_local;
            if (temp > 0) {
                bool found = false;
                while (temp-- > 0) {
                    if (RegexRunner.CharInClass(char.ToLower(runtext_local[runtextpos_local++], CultureInfo.CurrentCulture), NonNewlineClass)) {
                        // Steps back so runtextpos points at the candidate start.
                        runtextpos_local--;
                        found = true;
                        break;
                    }
                }
                runtextpos = runtextpos_local;
                return found;
            }
            return false;
        }
        
        /// <summary>
        /// Called by the base RegexRunner class to determine the maximum
        /// size of the tracking stack.
        /// </summary>
        protected override void InitTrackCount() {
            // The same small count as CheckRunner, since only the .* and capture records are
            // pushed.
            this.runtrackcount = 6;
        }
    }
    
    /// <summary>
    /// A custom Regex class that uses a RegexRunnerFactory built
    /// for the regular expression "(.*)\:\schecks$".
    /// </summary>
    public class Check : Regex {
        
        /// <summary>
        /// Constructs the derived Regex class.
        /// </summary>
        public Check() {
            // Same structure as Fold with the word "checks". The $ check is written out in
            // CheckRunner.Go.
            this.pattern = "(.*)\\:\\schecks$";
            this.roptions = RegexOptions.IgnoreCase | RegexOptions.Compiled;
            this.factory = new CheckFactory();
            // Group 0 and group 1 only.
            this.capsize = 2;
            InitializeReferences();
        }
    }
    
    /// <summary>
    /// Implements a runner factory customized for a
    /// specific regular expression.
    /// </summary>
    internal class CheckFactory : RegexRunnerFactory {
        
        /// <summary>
        /// Returns an instance of a runner customized for a
        /// specific regular expression.
        /// </summary>
        protected override RegexRunner CreateInstance() {
            // Fresh runner per call.
            return new CheckRunner();
        }
    }
    
    /// <summary>
    /// Implements a regular expression runner customized for a
    /// specific regular expression.
    /// </summary>
    internal class CheckRunner : RegexRunner {
        
        /// <summary>
        /// Encoded class strings read by CharInClass. SpaceClass is tested at the \s and
        /// NonNewlineClass in FindFirstChar.
        /// </summary>
        private const string SpaceClass = "\0\0\u0001d";
        private const string NonNewlineClass = "\0\u0003\0\0\n\u000B";
        
        /// <summary>
        /// Switch labels only; the undo codes 0 to 3 are numbered separately.
        /// </summary>
        private const int StateName = 0;
        private const int StateBacktrack = 1;
        
        /// <summary>
        /// Scans the string to find the first match. Uses the Match object
        /// both to feed text in and as a place to store matches that are found.
        /// </summary>
        protected override void Go() {
            int runtextpos_local;
            string runtext_local = runtext;
            int runtrackpos_local;
            int[] runtrack_local;
            int runstackpos_local;
            int[] runstack_local;
            int temp;
            int temp2;
            int textend_local = runtextend;
            runtextpos_local = runtextpos;
            runtrack_local = runtrack;
            runtrackpos_local = runtrackpos;
            runstack_local = runstack;
            runstackpos_local = runstackpos;
            // Code 0 bottom record with the start position; popping it reports no match.
            runtrack_local[--runtrackpos_local] = runtextpos_local;
            runtrack_local[--runtrackpos_local] = 0;
            // The start position twice, for group 1 and for group 0, each with a code-1 record.
            runstack_local[--runstackpos_local] = runtextpos_local;
            runtrack_local[--runtrackpos_local] = 1;
            runstack_local[--runstackpos_local] = runtextpos_local;
            runtrack_local[--runtrackpos_local] = 1;
            // Greedy (.*) stopping at '\n' or end of text, with a code-2 give-back record if
            // anything was taken.
            temp2 = (temp = textend_local - runtextpos_local) + 1;
            while (--temp2 > 0) {
                if (char.ToLower(runtext_local[runtextpos_local++], CultureInfo.CurrentCulture) == '\n') {
                    runtextpos_local--;
                    break;
                }
            }
            if (temp > temp2) {
                runtrack_local[--runtrackpos_local] = temp - temp2 - 1;
                runtrack_local[--runtrackpos_local] = runtextpos_local - 1;
                runtrack_local[--runtrackpos_local] = 2;
            }
            int state = StateName;
            while (true) {
                switch (state) {
                    case StateName:
                        temp = runstack_local[runstackpos_local++];
                        // Captures group 1. The code-3 record undoes it on backtrack.
                        Capture(1, temp, runtextpos_local);
                        runtrack_local[--runtrackpos_local] = temp;
                        runtrack_local[--runtrackpos_local] = 3;
                        // Colon, then \s and "checks". A failure backtracks into .* with group 1
                        // one character shorter.
                        if ((runtextpos_local >= textend_local) || (char.ToLower(runtext_local[runtextpos_local++], CultureInfo.CurrentCulture) != ':')
                            || !MatchSpaceAndWord(runtext_local, ref runtextpos_local, textend_local, "checks")
                            || (runtextpos_local < textend_local - 1)
                            || ((runtextpos_local < textend_local) && (runtext_local[runtextpos_local] != '\n'))) {
                            state = StateBacktrack;
                            continue;
                        }
                        // Group 0 runs from the start to just past "checks" and excludes any final
                        // '\n'.
                        temp = runstack_local[runstackpos_local++];
                        Capture(0, temp, runtextpos_local);
                        runtrack_local[--runtrackpos_local] = temp;
                        runtrack_local[--runtrackpos_local] = 3;
                        // A successful return, leaving runtextpos at the match end.
                        runtextpos = runtextpos_local;
                        return;
                    
                    case StateBacktrack:
                        // Positions are written back before EnsureStorage, which may replace the
                        // arrays, and the locals are reloaded after.
                        runtrackpos = runtrackpos_local;
                        runstackpos = runstackpos_local;
                        EnsureStorage();
                        runtrackpos_local = runtrackpos;
                        runstackpos_local = runstackpos;
                        runtrack_local = runtrack;
                        runstack_local = runstack;
                        switch (runtrack_local[runtrackpos_local++]) {
                            // Code 1 discards a runstack entry and keeps unwinding.
                            case 1:
                                runstackpos_local++;
                                continue;
                            
                            // Code 2 retries with .* one character shorter, and pushes the record
                            // again while give-backs remain.
                            case 2:
                                runtextpos_local = runtrack_local[runtrackpos_local++];
                                temp = runtrack_local[runtrackpos_local++];
                                if (temp > 0) {
                                    runtrack_local[--runtrackpos_local] = temp - 1;
                                    runtrack_local[--runtrackpos_local] = runtextpos_local - 1;
                                    runtrack_local[--runtrackpos_local] = 2;
                                }
                                state = StateName;
                                continue;
                            
                            // Code 3 puts the group start back and undoes the last capture.
                            case 3:
                                runstack_local[--runstackpos_local] = runtrack_local[runtrackpos_local++];
                                Uncapture();
                                continue;
                            
                            // Code 0: restore the start position and return with no match.
                            default:
                                runtextpos = runtrack_local[runtrackpos_local++];
                                return;
                        }
                }
            }
        }
        
        /// <summary>
        /// Matches one whitespace character followed by the given lower-case word,
        /// ignoring case, and advances the position past it on success.
        /// </summary>
        private static bool MatchSpaceAndWord(string text, ref int pos, int end, string word) {
            // The \s character is consumed before the length check, so pos can be advanced on
            // failure; backtracking resets it. Input is lowered, so word must be lower-case.
            if ((pos >= end) || !RegexRunner.CharInClass(char.ToLower(text[pos++], CultureInfo.CurrentCulture), SpaceClass) || (word.Length > end - pos)) {
                return false;
            }
            for (int i = 0; i < word.Length; i++) {
                // pos stays fixed during the comparison and moves only after the whole word
                // matches.
                if (char.ToLower(text[pos + i], CultureInfo.CurrentCulture) != word[i]) {
                    return false;
                }
            }
            pos += word.Length;
            return true;
        }
        
        /// <summary>
        /// The responsibility of FindFirstChar() is to advance <c>runtextpos</c>
        /// until the next possible match. In some cases, FindFirstChar can do
        /// nothing more than set runtextpos to <c>runtextend</c> (i.e., one
        /// character past the last character of the string). Returns true if the
        /// <c>runtextpos</c> was advanced to a possible match, false if no more
        /// matches are possible.
        /// </summary>
        protected override bool FindFirstChar() {
            // Moves runtextpos to the first NonNewlineClass character, or to runtextend with a
            // false result if there is none.
            int runtextpos_local = runtextpos;
            string runtext_local = runtext;
            int temp = runtextend - runtextpos_local;
            if (temp > 0) {
                bool found = false;
                while (temp-- > 0) {
                    if (RegexRunner.CharInClass(char.ToLower(runtext_local[runtextpos_local++], CultureInfo.CurrentCulture), NonNewlineClass)) {
                        // Steps back onto the found character.
                        runtextpos_local--;
                        found = true;
                        break;
                    }
                }
                runtextpos = runtextpos_local;
                return found;
            }
            return false;
        }
        
        /// <summary>
        /// Called by the base RegexRunner class to determine the maximum
        /// size of the tracking stack.
        /// </summary>
        protected override void InitTrackCount() {
            // The track-size count the base class uses to size and grow the runtrack and runstack
            // arrays.
            this.runtrackcount = 6;
        }
    }
}

#pragma warning restore 1591
