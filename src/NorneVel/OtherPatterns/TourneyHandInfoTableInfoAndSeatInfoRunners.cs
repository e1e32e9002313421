/*
 * Matches three header lines of a NorneVel hand, the tournament hand line, the table line and a
 * seat line, each with its own hand-written RegexRunner, made by the factory of the same name. The
 * runners share HeaderLineRunner, which reads the text lower case, keeps group spans in one array
 * and offers small steps that move a position only when they succeed. Each FindFirstChar moves
 * runtextpos to the next place its first fixed word appears, and Go then reads the rest from
 * there, standing in for backtracking with loops over where a free-length part ends. Once a line
 * matches, Go sets the last spans and CaptureGroups turns all of them into captures.
 */
using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace NorneVel.OtherPatterns
{
    internal class TourneyHandInfoFactory : RegexRunnerFactory
    {
        protected override RegexRunner CreateInstance()
        {
            return new TourneyHandInfoRunner();
        }
    }

    internal class TableInfoFactory : RegexRunnerFactory
    {
        protected override RegexRunner CreateInstance()
        {
            return new TableInfoRunner();
        }
    }

    internal class SeatInfoFactory : RegexRunnerFactory
    {
        protected override RegexRunner CreateInstance()
        {
            return new SeatInfoRunner();
        }
    }

    /// <summary>
    /// What the runners of NorneVel's header lines share: the text read lower case, as the
    /// patterns ignore case, and the groups, which are all set once a line matches.
    /// </summary>
    internal abstract class HeaderLineRunner : RegexRunner
    {
        protected const string SpaceClass = "\0\0\u0001d";
        protected const string DigitClass = "\0\0\u0001\t";

        // start and end of each group
        private readonly int[] spans = new int[22];

        /// <summary>
        /// Slot 2 × group holds the start and the next slot the end; the 22 slots reach group 10,
        /// the most any runner here uses, and slots 0 and 1 stay unused because CaptureGroups
        /// starts at group 1.
        /// </summary>
        protected void SetGroup(int group, int start, int end)
        {
            spans[2 * group] = start;
            spans[2 * group + 1] = end;
        }

        // one or more characters of the set, as the group
        protected bool MatchGroup(int group, ref int curpos, string set)
        {
            int start = curpos;
            curpos = SkipClass(curpos, set);
            SetGroup(group, start, curpos);
            return curpos > start;
        }

        /// <summary>
        /// Has to run before anything moves runtextpos: group 0 starts at runtextpos, which each Go
        /// leaves where its FindFirstChar put it, and ends at matchEnd, where runtextpos is then
        /// set. Every group from 1 to groupCount is captured, so each must have been set during
        /// this match.
        /// </summary>
        protected void CaptureGroups(int groupCount, int matchEnd)
        {
            for (int group = 1; group <= groupCount; group++)
                Capture(group, spans[2 * group], spans[2 * group + 1]);
            Capture(0, this.runtextpos, matchEnd);
            this.runtextpos = matchEnd;
        }

        protected char CharAt(int index)
        {
            // All matching goes through this culture lower case, so every string and character
            // compared against it must be written lower case.
            return Char.ToLower(runtext[index], CultureInfo.CurrentCulture);
        }

        protected int LineEnd(int curpos)
        {
            // The index of the first '\n' at or after curpos, or runtextend if there is none; on
            // "ab\ncd" from 0 it returns 2, the point where a ".*" has to stop.
            while (curpos < runtextend && CharAt(curpos) != '\n')
                curpos++;
            return curpos;
        }

        protected bool IsAt(int curpos, string text)
        {
            // The length check keeps the loop inside runtextend, so text never matches across it.
            if (text.Length > runtextend - curpos)
                return false;
            for (int i = 0; i < text.Length; i++)
            {
                if (CharAt(curpos + i) != text[i])
                    return false;
            }
            return true;
        }

        protected bool MatchString(ref int curpos, string text)
        {
            if (!IsAt(curpos, text))
                return false;
            curpos += text.Length;
            return true;
        }

        protected bool MatchChar(ref int curpos, char ch)
        {
            if (curpos >= runtextend || CharAt(curpos) != ch)
                return false;
            curpos++;
            return true;
        }

        protected bool MatchClass(ref int curpos, string set)
        {
            if (curpos >= runtextend || !RegexRunner.CharInClass(CharAt(curpos), set))
                return false;
            curpos++;
            return true;
        }

        // \s+ where what follows is no white space, so that giving back never helps
        protected bool MatchSpaces(ref int curpos)
        {
            int start = curpos;
            curpos = SkipClass(curpos, SpaceClass);
            return curpos > start;
        }

        /// <summary>
        /// Returns the first index at or after curpos whose character is not in the set, never
        /// beyond runtextend; it moves nothing itself, so each caller decides whether an empty run
        /// counts.
        /// </summary>
        protected int SkipClass(int curpos, string set)
        {
            while (curpos < runtextend && RegexRunner.CharInClass(CharAt(curpos), set))
                curpos++;
            return curpos;
        }

        /// <summary>
        /// Scans from runtextpos for the first place text starts, ignoring case; on success
        /// runtextpos points there for Go, otherwise it is set to runtextend and false reports that
        /// no match is left.
        /// </summary>
        protected bool FindString(string text)
        {
            for (int curpos = this.runtextpos; curpos < this.runtextend; curpos++)
            {
                if (IsAt(curpos, text))
                {
                    this.runtextpos = curpos;
                    return true;
                }
            }
            this.runtextpos = this.runtextend;
            return false;
        }

        protected override void InitTrackCount()
        {
            runtrackcount = 4;
        }
    }

    /// <summary>
    /// Matcher for the regular expression pattern
    /// <c> ((?:GG[nN]etwork))\s+Hand\s+\#(\d+)\:\s+Tournament\s+\#(\d+)\,\s+(.*)\s+(Holdem\s+|Omaha\s+)(?:No|Pot|Fixed)?Limit\s+\-\s+Level(\d+)\s+\(([,.\s\d]+)\/([,.\s\d]+)\)\s+\-\s+([\d\\\/\-.]+)\s+([\d\:]+) </c>.
    /// </summary>
    internal class TourneyHandInfoRunner : HeaderLineRunner
    {
        private const string BlindClass = "\0\u0004\u0002,-./d\t";
        private const string DateClass = "\0\u0004\u0001-0\\]\t";
        private const string TimeClass = "\0\u0002\u0001:;\t";

        protected override void Go()
        {
            // runtextpos stays where FindFirstChar put it, since CaptureGroups takes it as the
            // match start; returning without captures means no match at this place.
            int startpoint = this.runtextpos;
            int curpos = startpoint;

            if (!MatchString(ref curpos, "ggnetwork"))
                return;
            SetGroup(1, startpoint, curpos);
            // A failure here is final: each part is fixed text or a run followed by text that the
            // run cannot contain, so giving back characters could not let a later part match.
            if (!MatchSpaces(ref curpos) || !MatchString(ref curpos, "hand") || !MatchSpaces(ref curpos) || !MatchChar(ref curpos, '#') ||
                !MatchGroup(2, ref curpos, DigitClass) ||
                !MatchChar(ref curpos, ':') ||
                !MatchSpaces(ref curpos) ||
                !MatchString(ref curpos, "tournament") ||
                !MatchSpaces(ref curpos) ||
                !MatchChar(ref curpos, '#') ||
                !MatchGroup(3, ref curpos, DigitClass) ||
                !MatchChar(ref curpos, ','))
                return;

            // "\s+(.*)": the white space gives back one character at a time, and for each
            // length the name gives back from the end of its line
            int spacesStart = curpos;
            // nameStart counts down from the end of the white space to one past spacesStart,
            // keeping "\s+" at least one long; after ",   X" the name is tried from "X", then from
            // the last space, then from the last two.
            for (int nameStart = SkipClass(curpos, SpaceClass); nameStart > spacesStart; nameStart--)
            {
                // nameEnd may equal nameStart, so the name can be empty, as ".*" allows.
                for (int nameEnd = LineEnd(nameStart); nameEnd >= nameStart; nameEnd--)
                {
                    int matchEnd = nameEnd;
                    // MatchAfterName works on its own copy, matchEnd, so a failure leaves nameEnd
                    // free to step back.
                    if (MatchAfterName(ref matchEnd))
                    {
                        SetGroup(4, nameStart, nameEnd);
                        // Groups 5 to 10 were just written by the successful MatchAfterName, so
                        // with group 4 set here all ten are current for CaptureGroups.
                        CaptureGroups(10, matchEnd);
                        return;
                    }
                }
            }
        }

        private bool MatchAfterName(ref int curpos)
        {
            if (!MatchSpaces(ref curpos))
                return false;
            int gameStart = curpos;
            if (!MatchString(ref curpos, "holdem") && !MatchString(ref curpos, "omaha"))
                return false;
            if (!MatchSpaces(ref curpos))
                return false;
            // Group 5 takes the game word together with the white space after it, e.g. "Holdem"
            // and both spaces of "Holdem  ".
            SetGroup(5, gameStart, curpos);
            // The optional word needs no retry without it: it starts with 'n', 'p' or 'f', so
            // where it matched, "limit" could not have started. "limit" follows it with no white
            // space step between them.
            if (!MatchString(ref curpos, "no") && !MatchString(ref curpos, "pot"))
                MatchString(ref curpos, "fixed");

            // The level number follows "level" with no white space step, and groups 7 to 10 are
            // runs in their own class strings, split by '/', ')' and white space.
            return MatchString(ref curpos, "limit") &&
                MatchSpaces(ref curpos) &&
                MatchChar(ref curpos, '-') &&
                MatchSpaces(ref curpos) &&
                MatchString(ref curpos, "level") &&
                MatchGroup(6, ref curpos, DigitClass) &&
                MatchSpaces(ref curpos) &&
                MatchChar(ref curpos, '(') &&
                MatchGroup(7, ref curpos, BlindClass) &&
                MatchChar(ref curpos, '/') &&
                MatchGroup(8, ref curpos, BlindClass) &&
                MatchChar(ref curpos, ')') &&
                MatchSpaces(ref curpos) &&
                MatchChar(ref curpos, '-') &&
                MatchSpaces(ref curpos) &&
                MatchGroup(9, ref curpos, DateClass) &&
                MatchSpaces(ref curpos) &&
                MatchGroup(10, ref curpos, TimeClass);
        }

        protected override bool FindFirstChar()
        {
            return FindString("ggnetwork");
        }
    }

    /// <summary>
    /// Matcher for the regular expression pattern
    /// <c> Table\s\'(.*?)\'\s(\d+)\-[mM]ax\sSeat\s\#(\d+)\sis\sthe\sbutton </c>.
    /// </summary>
    internal class TableInfoRunner : HeaderLineRunner
    {
        protected override void Go()
        {
            int startpoint = this.runtextpos;
            int curpos = startpoint;

            // Each "\s" of this pattern is a single MatchClass step, so exactly one white-space
            // character is allowed there, unlike the runs read by MatchSpaces.
            if (!MatchString(ref curpos, "table") || !MatchClass(ref curpos, SpaceClass) || !MatchChar(ref curpos, '\''))
                return;

            // the name is lazy: it takes one more character each time the rest fails
            int nameStart = curpos;
            // For "Table 'A' B' 6-max Seat #1 is the button" the quote after "A" is followed by "
            // B" rather than the seat count, so that attempt fails and the name grows until group
            // 1 is "A' B".
            for (int nameEnd = nameStart; ; nameEnd++)
            {
                curpos = nameEnd;
                if (MatchChar(ref curpos, '\'') &&
                    MatchClass(ref curpos, SpaceClass) &&
                    MatchGroup(2, ref curpos, DigitClass) &&
                    MatchString(ref curpos, "-max") &&
                    MatchClass(ref curpos, SpaceClass) &&
                    MatchString(ref curpos, "seat") &&
                    MatchClass(ref curpos, SpaceClass) &&
                    MatchChar(ref curpos, '#') &&
                    MatchGroup(3, ref curpos, DigitClass) &&
                    MatchClass(ref curpos, SpaceClass) &&
                    MatchString(ref curpos, "is") &&
                    MatchClass(ref curpos, SpaceClass) &&
                    MatchString(ref curpos, "the") &&
                    MatchClass(ref curpos, SpaceClass) &&
                    MatchString(ref curpos, "button"))
                {
                    SetGroup(1, nameStart, nameEnd);
                    CaptureGroups(3, curpos);
                    return;
                }

                // The name ends before nameEnd, so nameEnd may reach the line end or runtextend
                // and is tried there before the loop stops, since '.' does not match '\n'.
                if (nameEnd >= this.runtextend || CharAt(nameEnd) == '\n')
                    return;
            }
        }

        protected override bool FindFirstChar()
        {
            return FindString("table");
        }
    }

    /// <summary>
    /// Matcher for the regular expression pattern
    /// <c> Seat\s(\d+)\:\s(.*)\s\((?:\u20AC|\$)?([,.\d\s]+)\sin\schips\) </c>.
    /// </summary>
    internal class SeatInfoRunner : HeaderLineRunner
    {
        private const string AmountClass = "\0\u0004\u0002,-./\td";

        protected override void Go()
        {
            int startpoint = this.runtextpos;
            int curpos = startpoint;

            if (!MatchString(ref curpos, "seat") || !MatchClass(ref curpos, SpaceClass) ||
                !MatchGroup(1, ref curpos, DigitClass) ||
                !MatchChar(ref curpos, ':') || !MatchClass(ref curpos, SpaceClass))
                return;

            int nameStart = curpos;
            // The name is greedy: nameEnd starts at the line end and steps back, so the last " ("
            // on the line that leads to a valid amount wins; "Seat 1: A (B) (100 in chips)" gives
            // the name "A (B)".
            for (int nameEnd = LineEnd(nameStart); nameEnd >= nameStart; nameEnd--)
            {
                curpos = nameEnd;
                if (!MatchClass(ref curpos, SpaceClass) || !MatchChar(ref curpos, '('))
                    continue;
                // A '€' or '$' right after '(' is stepped over and kept out of group 3.
                if (curpos < this.runtextend && (CharAt(curpos) == '\u20AC' || CharAt(curpos) == '$'))
                    curpos++;

                // the amount takes white space too, so it gives back until " in chips)" follows
                int amountStart = curpos;
                // amountEnd > amountStart keeps the amount at least one character long; for "Bob
                // (1,500 in chips)" the run is tried from its longest end down until " in chips)"
                // follows, leaving group 3 as "1,500".
                for (int amountEnd = SkipClass(amountStart, AmountClass); amountEnd > amountStart; amountEnd--)
                {
                    curpos = amountEnd;
                    if (MatchClass(ref curpos, SpaceClass) &&
                        MatchString(ref curpos, "in") &&
                        MatchClass(ref curpos, SpaceClass) &&
                        MatchString(ref curpos, "chips)"))
                    {
                        SetGroup(2, nameStart, nameEnd);
                        SetGroup(3, amountStart, amountEnd);
                        // The match ends right after "chips)".
                        CaptureGroups(3, curpos);
                        return;
                    }
                }
            }
        }

        protected override bool FindFirstChar()
        {
            return FindString("seat");
        }
    }
}
