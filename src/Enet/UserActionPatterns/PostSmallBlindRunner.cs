/*
 * Matches text of the shape "name: posts small blind" followed by one character and an amount.
 * Group 1 is the text before the colon, group 2 is the amount run, and group 0 is the whole match.
 * Go walks the pattern forward. Each step that could match differently pushes a code and its data
 * onto runtrack, and group start positions go onto runstack. Any failed check jumps to Backward,
 * which pops the latest code and resumes the matching step with one alternative fewer, until code
 * 0 ends the attempt. FindFirstChar chooses the start positions, and the factory creates a runner
 * for the Regex.
 */
using System;
using System.Text.RegularExpressions;
using System.Globalization;

namespace Enet.UserActionPatterns
{
    internal class PostSmallBlindRunner : RegexRunner
    {
        /// <summary>
        /// Index 1 is tested at every \s step and index 0 at the characters of ([,.\d]+), matching
        /// the pattern comments beside those loops.
        /// </summary>
        private static readonly string[] GroupClasses = new string[] { "\0\u0004\u0001,-./\t", "\0\0\u0001d" };

        /// <summary>
        /// On success runtextpos ends at the match end; on exhaustion control reaches Stop through
        /// code 0 with the start restored and captures undone.
        /// </summary>
        protected override void Go()
        {
        string runtext_local = runtext;
        int[] runtrack_local;
        int runtrackpos_local;
        int[] runstack_local;
        int runstackpos_local;
        int pos_local = runtextpos;
        int stringend_local = runtextend;
        int tmp_local, mark_local, sCharCount_local;
        int tmp2_local;
        
        // Working copies of the shared stacks; Backward writes the positions back before
        // EnsureStorage so the base runner sees current values.
        runtrack_local = runtrack;
        runtrackpos_local = runtrackpos;
        runstack_local = runstack;
        runstackpos_local = runstackpos;

        // (.+?)\s*\:\s+posts\s+small\s+blind\s+.([,.\d]+)

		runtrack_local[--runtrackpos_local] = pos_local;
		// With the position pushed just before it, code 0 is the bottom track entry: popping it
		// means nothing is left to try from this start.
		runtrack_local[--runtrackpos_local] = 0;
		// Start of group 0, popped by Capture(0) at the very end.
		runstack_local[--runstackpos_local] = pos_local;


		// Code 1 discards the group 0 start on backtrack; the next push is the group 1 start,
		// undone by the code 1 after it.
		runtrack_local[--runtrackpos_local] = 1;
		runstack_local[--runstackpos_local] = pos_local;


		runtrack_local[--runtrackpos_local] = 1;
		// (.+?)
		if (1 > stringend_local - pos_local) goto Backward;
		// The lazy name group first takes exactly one character, which must not be a newline.
		pos_local++;
		mark_local = 1;
		do
			if (char.ToLower(runtext_local[pos_local - mark_local--], CultureInfo.CurrentCulture) == '\n') goto Backward;
		while (mark_local > 0);
		//Lazy Loop {1 .. max}

		
		if ((sCharCount_local = stringend_local - pos_local) > 0)
		{
			// Records how many more characters the name could take and where it stands, so code 2
			// can grow it by one later. Example: in "Bob: posts small blind $1" the name starts as
			// "B", the colon test fails at 'o', and code 2 retries with "Bo", then "Bob".
			runtrack_local[--runtrackpos_local] = sCharCount_local - 1;
			runtrack_local[--runtrackpos_local] = pos_local;
			runtrack_local[--runtrackpos_local] = 2;

		}
	
NameCapture: ;


		// Records group 1 from the start saved on runstack, then moves that start onto the track
		// under code 3 so backtracking can restore it and undo the capture.
		Capture(1, runstack_local[runstackpos_local], pos_local);
		runtrack_local[--runtrackpos_local] = runstack_local[runstackpos_local++];
		runtrack_local[--runtrackpos_local] = 3;
		// \s*
		mark_local = (tmp_local = stringend_local - pos_local) + 1;
		for (;;)
		{
			if (--mark_local <= 0)
				break;
			if (CharInClass(char.ToLower(runtext_local[pos_local++], CultureInfo.CurrentCulture), (GroupClasses[1]).ToLower()))
				continue;
			pos_local--;
			break;
		}
		//Range Loop {0 .. max}

		
		if (tmp_local > mark_local)
		{
			// Saves one fewer than the count taken and the position with one character given back,
			// so code 4 can retry the colon after returning whitespace one at a time; taking zero
			// needs no entry.
			runtrack_local[--runtrackpos_local] = tmp_local - mark_local - 1;
			runtrack_local[--runtrackpos_local] = pos_local - 1;
			runtrack_local[--runtrackpos_local] = 4;

		}
	
ColonCheck: ;
		// \:
        if (pos_local >= stringend_local || char.ToLower(runtext_local[pos_local++], CultureInfo.CurrentCulture) != ':') goto Backward;
		// \s+
		if (1 > stringend_local - pos_local) goto Backward;
		// \s+ requires one whitespace character before the greedy rest; only the extra ones are
		// pushed for giving back, so the first is kept on backtracking.
		pos_local++;
		mark_local = 1;
		do
			if (!CharInClass(char.ToLower(runtext_local[pos_local - mark_local--], CultureInfo.CurrentCulture), (GroupClasses[1]).ToLower())) goto Backward;
		while (mark_local > 0);
		mark_local = (tmp_local = stringend_local - pos_local) + 1;
		for (;;)
		{
			if (--mark_local <= 0)
				break;
			if (CharInClass(char.ToLower(runtext_local[pos_local++], CultureInfo.CurrentCulture), (GroupClasses[1]).ToLower()))
				continue;
			pos_local--;
			break;
		}
		//Range Loop {1 .. max}

		
		if (tmp_local > mark_local)
		{
			// Code 5 lets the "posts" test retry with fewer of these spaces, as code 4 does for
			// the colon.
			runtrack_local[--runtrackpos_local] = tmp_local - mark_local - 1;
			runtrack_local[--runtrackpos_local] = pos_local - 1;
			runtrack_local[--runtrackpos_local] = 5;

		}
	
PostsCheck: ;
		// posts
		if (5 > stringend_local - pos_local || char.ToLower(runtext_local[pos_local], CultureInfo.CurrentCulture) != 'p' || char.ToLower(runtext_local[pos_local + 1], CultureInfo.CurrentCulture) != 'o' || char.ToLower(runtext_local[pos_local + 2], CultureInfo.CurrentCulture) != 's' || char.ToLower(runtext_local[pos_local + 3], CultureInfo.CurrentCulture) != 't' || char.ToLower(runtext_local[pos_local + 4], CultureInfo.CurrentCulture) != 's') goto Backward;
		// The length check before the five indexed reads keeps them inside the text.
		pos_local += 5;
		// \s+
		if (1 > stringend_local - pos_local) goto Backward;
		pos_local++;
		mark_local = 1;
		do
			if (!CharInClass(char.ToLower(runtext_local[pos_local - mark_local--], CultureInfo.CurrentCulture), (GroupClasses[1]).ToLower())) goto Backward;
		while (mark_local > 0);
		mark_local = (tmp_local = stringend_local - pos_local) + 1;
		for (;;)
		{
			if (--mark_local <= 0)
				break;
			if (CharInClass(char.ToLower(runtext_local[pos_local++], CultureInfo.CurrentCulture), (GroupClasses[1]).ToLower()))
				continue;
			pos_local--;
			break;
		}
		//Range Loop {1 .. max}

		
		if (tmp_local > mark_local)
		{
			// Codes 6, 7 and 8 after the following words work the same way, each resuming at the
			// next literal or the single character.
			runtrack_local[--runtrackpos_local] = tmp_local - mark_local - 1;
			runtrack_local[--runtrackpos_local] = pos_local - 1;
			runtrack_local[--runtrackpos_local] = 6;

		}
	
SmallCheck: ;
		// small
		if (5 > stringend_local - pos_local || char.ToLower(runtext_local[pos_local], CultureInfo.CurrentCulture) != 's' || char.ToLower(runtext_local[pos_local + 1], CultureInfo.CurrentCulture) != 'm' || char.ToLower(runtext_local[pos_local + 2], CultureInfo.CurrentCulture) != 'a' || char.ToLower(runtext_local[pos_local + 3], CultureInfo.CurrentCulture) != 'l' || char.ToLower(runtext_local[pos_local + 4], CultureInfo.CurrentCulture) != 'l') goto Backward;
		pos_local += 5;
		// \s+
		if (1 > stringend_local - pos_local) goto Backward;
		pos_local++;
		mark_local = 1;
		do
			if (!CharInClass(char.ToLower(runtext_local[pos_local - mark_local--], CultureInfo.CurrentCulture), (GroupClasses[1]).ToLower())) goto Backward;
		while (mark_local > 0);
		mark_local = (tmp_local = stringend_local - pos_local) + 1;
		for (;;)
		{
			if (--mark_local <= 0)
				break;
			if (CharInClass(char.ToLower(runtext_local[pos_local++], CultureInfo.CurrentCulture), (GroupClasses[1]).ToLower()))
				continue;
			pos_local--;
			break;
		}
		//Range Loop {1 .. max}

		
		if (tmp_local > mark_local)
		{
			runtrack_local[--runtrackpos_local] = tmp_local - mark_local - 1;
			runtrack_local[--runtrackpos_local] = pos_local - 1;
			runtrack_local[--runtrackpos_local] = 7;

		}
	
BlindCheck: ;
		// blind
		if (5 > stringend_local - pos_local || char.ToLower(runtext_local[pos_local], CultureInfo.CurrentCulture) != 'b' || char.ToLower(runtext_local[pos_local + 1], CultureInfo.CurrentCulture) != 'l' || char.ToLower(runtext_local[pos_local + 2], CultureInfo.CurrentCulture) != 'i' || char.ToLower(runtext_local[pos_local + 3], CultureInfo.CurrentCulture) != 'n' || char.ToLower(runtext_local[pos_local + 4], CultureInfo.CurrentCulture) != 'd') goto Backward;
		pos_local += 5;
		// \s+
		if (1 > stringend_local - pos_local) goto Backward;
		pos_local++;
		mark_local = 1;
		do
			if (!CharInClass(char.ToLower(runtext_local[pos_local - mark_local--], CultureInfo.CurrentCulture), (GroupClasses[1]).ToLower())) goto Backward;
		while (mark_local > 0);
		mark_local = (tmp_local = stringend_local - pos_local) + 1;
		for (;;)
		{
			if (--mark_local <= 0)
				break;
			if (CharInClass(char.ToLower(runtext_local[pos_local++], CultureInfo.CurrentCulture), (GroupClasses[1]).ToLower()))
				continue;
			pos_local--;
			break;
		}
		//Range Loop {1 .. max}

		
		if (tmp_local > mark_local)
		{
			runtrack_local[--runtrackpos_local] = tmp_local - mark_local - 1;
			runtrack_local[--runtrackpos_local] = pos_local - 1;
			runtrack_local[--runtrackpos_local] = 8;

		}
	
AnyCharCheck: ;
		// .
        if (pos_local >= stringend_local || char.ToLower(runtext_local[pos_local++], CultureInfo.CurrentCulture) == '\n')
            goto Backward;
		// The single character before the amount is consumed, then the group 2 start is pushed;
		// code 1 discards it on backtrack.
		runstack_local[--runstackpos_local] = pos_local;
		runtrack_local[--runtrackpos_local] = 1;
		// ([,.\d]+)
		if (1 > stringend_local - pos_local) goto Backward;
		// The amount needs at least one character of the index 0 class, then takes as many more as
		// follow.
		pos_local++;
		mark_local = 1;
		do
			if (!CharInClass(char.ToLower(runtext_local[pos_local - mark_local--], CultureInfo.CurrentCulture), (GroupClasses[0]).ToLower())) goto Backward;
		while (mark_local > 0);
		mark_local = (tmp_local = stringend_local - pos_local) + 1;
		for (;;)
		{
			if (--mark_local <= 0)
				break;
			if (CharInClass(char.ToLower(runtext_local[pos_local++], CultureInfo.CurrentCulture), (GroupClasses[0]).ToLower()))
				continue;
			pos_local--;
			break;
		}
		//Range Loop {1 .. max}

		
		if (tmp_local > mark_local)
		{
			// Code 9 gives amount characters back one at a time, leaving group 2 at least one
			// character long.
			runtrack_local[--runtrackpos_local] = tmp_local - mark_local - 1;
			runtrack_local[--runtrackpos_local] = pos_local - 1;
			runtrack_local[--runtrackpos_local] = 9;

		}
	
AmountCapture:;

		// Group 2 is captured before group 0 because its start sits above the group 0 start on
		// runstack; each popped start is saved under code 3.
		Capture(2, runstack_local[runstackpos_local], pos_local);
		runtrack_local[--runtrackpos_local] = runstack_local[runstackpos_local++];
		runtrack_local[--runtrackpos_local] = 3;
		Capture(0, runstack_local[runstackpos_local], pos_local);
		runtrack_local[--runtrackpos_local] = runstack_local[runstackpos_local++];
		runtrack_local[--runtrackpos_local] = 3;
		
		
//==============================================================================================
//########### main branch ends here 
//==============================================================================================

Stop: ;
            // Reached both on success, with pos at the match end, and through code 0, with pos
            // back at the start.
            runtextpos = pos_local;
			return;

//==============================================================================================
//########### backward branch starts here 
//==============================================================================================
Backward: ;

        // Each pass pops one code; codes 1 and 3 only undo state and loop again, while codes 2 and
        // 4 to 9 resume forward matching.
        while (true)
        {
            
            // The arrays are reloaded after EnsureStorage because the runner's runtrack and
            // runstack can be different arrays after it returns.
            runtrackpos = runtrackpos_local;
            runstackpos = runstackpos_local;
            EnsureStorage();
            
            runtrackpos_local = runtrackpos;
            runstackpos_local = runstackpos;
            runtrack_local = runtrack;
            runstack_local = runstack;

			switch (runtrack_local[runtrackpos_local++])
			{
				// The start position pushed with code 0 becomes pos, and Go returns with the
				// captures already undone by earlier code 3 entries.
				case 0:
					pos_local = runtrack_local[runtrackpos_local++];
                    goto Stop;
				case 1:
					runstackpos_local++;
					break;
				case 2:
					// Pops the position and remaining count from the lazy loop, adds one more name
					// character unless it is a newline, and re-arms itself while characters
					// remain.
					pos_local = runtrack_local[runtrackpos_local++];
					tmp2_local = runtrack_local[runtrackpos_local++];
					if (char.ToLower(runtext_local[pos_local++], CultureInfo.CurrentCulture) == '\n') goto Backward;
					if (tmp2_local > 0)
					{
						runtrack_local[--runtrackpos_local] = tmp2_local - 1;
						runtrack_local[--runtrackpos_local] = pos_local;
						runtrack_local[--runtrackpos_local] = 2;
					}
					goto NameCapture;
				case 3:
					// Puts the group start back on runstack so the earlier Capture can run again,
					// then removes the most recent capture.
					runstack_local[--runstackpos_local] = runtrack_local[runtrackpos_local++];
					Uncapture();
					break;
				case 4:
					// Resumes at the colon test with one fewer whitespace character; mark is how
					// many more can still be given back, and at 0 nothing is re-pushed.
					pos_local = runtrack_local[runtrackpos_local++];
					mark_local = runtrack_local[runtrackpos_local++];
					if (mark_local <= 0) goto ColonCheck;
					runtrack_local[--runtrackpos_local] = mark_local - 1;
					runtrack_local[--runtrackpos_local] = pos_local - 1;
					runtrack_local[--runtrackpos_local] = 4;
					goto ColonCheck;
				case 5:
					pos_local = runtrack_local[runtrackpos_local++];
					mark_local = runtrack_local[runtrackpos_local++];
					if (mark_local <= 0) goto PostsCheck;
					runtrack_local[--runtrackpos_local] = mark_local - 1;
					runtrack_local[--runtrackpos_local] = pos_local - 1;
					runtrack_local[--runtrackpos_local] = 5;
					goto PostsCheck;
				case 6:
					pos_local = runtrack_local[runtrackpos_local++];
					mark_local = runtrack_local[runtrackpos_local++];
					if (mark_local <= 0) goto SmallCheck;
					runtrack_local[--runtrackpos_local] = mark_local - 1;
					runtrack_local[--runtrackpos_local] = pos_local - 1;
					runtrack_local[--runtrackpos_local] = 6;
					goto SmallCheck;
				case 7:
					pos_local = runtrack_local[runtrackpos_local++];
					mark_local = runtrack_local[runtrackpos_local++];
					if (mark_local <= 0) goto BlindCheck;
					runtrack_local[--runtrackpos_local] = mark_local - 1;
					runtrack_local[--runtrackpos_local] = pos_local - 1;
					runtrack_local[--runtrackpos_local] = 7;
					goto BlindCheck;
				case 8:
					pos_local = runtrack_local[runtrackpos_local++];
					mark_local = runtrack_local[runtrackpos_local++];
					if (mark_local <= 0) goto AnyCharCheck;
					runtrack_local[--runtrackpos_local] = mark_local - 1;
					runtrack_local[--runtrackpos_local] = pos_local - 1;
					runtrack_local[--runtrackpos_local] = 8;
					goto AnyCharCheck;
				case 9:
					// Unlike codes 4 to 8, this resumes directly at the captures, so the amount
					// ends one character earlier each time.
					pos_local = runtrack_local[runtrackpos_local++];
					mark_local = runtrack_local[runtrackpos_local++];
					if (mark_local <= 0) goto AmountCapture;
					runtrack_local[--runtrackpos_local] = mark_local - 1;
					runtrack_local[--runtrackpos_local] = pos_local - 1;
					runtrack_local[--runtrackpos_local] = 9;
					goto AmountCapture;
			}
            goto Backward;
		}//while(true)
    }//Go()
    /// <summary>
    /// Scans from runtextpos to the first character passing the class test, leaves runtextpos on it
    /// and returns true; otherwise runtextpos ends at runtextend and it returns false. An empty
    /// remainder returns false without moving runtextpos.
    /// </summary>
    protected override bool FindFirstChar()
	{
        int pos_local = runtextpos;
        string runtext_local = runtext;
        int tmp_local = runtextend - pos_local;
        if (tmp_local > 0)
        {
            bool found_local = false;
            do
            {
                tmp_local--;
                if (CharInClass(char.ToLower(runtext_local[pos_local++], CultureInfo.CurrentCulture), "\0\u0003\0\0\n\u000B"))
                {
                    found_local = true;
                    break;
                }
            } while (tmp_local > 0);
            if (found_local)
                pos_local--;
            runtextpos = pos_local;
            return found_local;
        }
        return false;
	}// FindFirstChar()
 protected override void InitTrackCount() { runtrackcount = 14; }
    

    }//PostSmallBlindRunner

    internal class PostSmallBlindFactory : RegexRunnerFactory
    {
		/// <summary>
		/// Returns a new PostSmallBlindRunner per call; PostSmallBlind installs this factory as its
		/// factory.
		/// </summary>
		protected override RegexRunner CreateInstance() { 
            return new PostSmallBlindRunner();
        }
	}

}
