/*
 * Matches the table-and-button line by hand, folding case by lower-casing the text with the
 * current culture. FindFirstChar jumps to the next "table". Go checks the prefix and opening
 * quote, then grows the quoted name one character at a time. At each end it asks MatchAfterName
 * whether the closing quote, the number before "-max" and the button seat follow. The first end
 * that works gives the shortest name, as the pattern's lazy (.*?) requires.
 */
namespace VelvaTix.OtherPatterns
{
    using System;
    using System.Globalization;

    using System.Text.RegularExpressions;

    /// <summary>
    /// Matcher for the regular expression pattern
    /// <c> Table\s\'(.*?)\'\s(\d+)\-[mM]ax\,\sSeat\s\#(\d+)\sis\sthe\sbutton </c>.
    /// </summary>
    internal class TableInfoRunner : RegexRunner
    {
        private const string SpaceClass = "\0\0\u0001d";
        private const string DigitClass = "\0\0\u0001\t";

        protected override void Go()
        {
            int startpoint = this.runtextpos;
            int charup = this.runtextend;
            int curpos = startpoint;

            if (!MatchString(ref curpos, "table") || !MatchClass(ref curpos, SpaceClass) || !MatchChar(ref curpos, '\''))
                return;

            int nameStart = curpos;
            int nameEnd = nameStart;
            // The tail is tried before the name grows, so an empty name comes first. In a name
            // like A'B, the end after A is tried first, and B becomes part of the name only if the
            // tail after that first quote fails.
            while (true)
            {
                int seatsStart;
                int seatsEnd;
                int buttonStart;
                int buttonEnd;
                int matchEnd;
                if (MatchAfterName(nameEnd, out seatsStart, out seatsEnd, out buttonStart, out buttonEnd, out matchEnd))
                {
                    Capture(1, nameStart, nameEnd);
                    Capture(2, seatsStart, seatsEnd);
                    Capture(3, buttonStart, buttonEnd);
                    Capture(0, startpoint, matchEnd);
                    this.runtextpos = matchEnd;
                    return;
                }

                // Checked after the attempt, so a tail starting at runtextend is still tried. The
                // short-circuit keeps CharAt from reading at runtextend, and a newline ends the
                // search because the pattern's . cannot cross it.
                if (nameEnd >= charup || CharAt(nameEnd) == '\n')
                    return;
                nameEnd++;
            }
        }

        /// <summary>
        /// Checks everything after the name, starting at its closing quote, and returns the group 2
        /// and 3 spans and the match end. The outs are preset to curpos because C# requires them to
        /// be assigned on every early false return.
        /// </summary>
        private bool MatchAfterName(int curpos, out int seatsStart, out int seatsEnd, out int buttonStart, out int buttonEnd, out int matchEnd)
        {
            seatsStart = seatsEnd = buttonStart = buttonEnd = matchEnd = curpos;

            if (!MatchChar(ref curpos, '\'') || !MatchClass(ref curpos, SpaceClass))
                return false;

            seatsStart = curpos;
            // Group 2 is the whole digit run before "-max" and must be non-empty.
            seatsEnd = SkipClass(curpos, DigitClass);
            if (seatsEnd == seatsStart)
                return false;
            curpos = seatsEnd;

            // The literal "-max," is lower case because CharAt folds the text, which also covers
            // the pattern's [mM].
            if (!MatchString(ref curpos, "-max,") ||
                !MatchClass(ref curpos, SpaceClass) ||
                !MatchString(ref curpos, "seat") ||
                !MatchClass(ref curpos, SpaceClass) ||
                !MatchChar(ref curpos, '#'))
                return false;

            buttonStart = curpos;
            // Group 3, the button seat, follows the same non-empty digit rule.
            buttonEnd = SkipClass(curpos, DigitClass);
            if (buttonEnd == buttonStart)
                return false;
            curpos = buttonEnd;

            if (!MatchClass(ref curpos, SpaceClass) ||
                !MatchString(ref curpos, "is") ||
                !MatchClass(ref curpos, SpaceClass) ||
                !MatchString(ref curpos, "the") ||
                !MatchClass(ref curpos, SpaceClass) ||
                !MatchString(ref curpos, "button"))
                return false;

            matchEnd = curpos;
            return true;
        }

        private char CharAt(int index)
        {
            // Every literal compared against this is lower case, so the text matches in either
            // case.
            return Char.ToLower(runtext[index], CultureInfo.CurrentCulture);
        }

        private bool IsAt(int curpos, string text)
        {
            if (text.Length > runtextend - curpos)
                return false;
            for (int i = 0; i < text.Length; i++)
            {
                if (CharAt(curpos + i) != text[i])
                    return false;
            }
            return true;
        }

        private bool MatchString(ref int curpos, string text)
        {
            if (!IsAt(curpos, text))
                return false;
            curpos += text.Length;
            return true;
        }

        private bool MatchChar(ref int curpos, char ch)
        {
            if (curpos >= runtextend || CharAt(curpos) != ch)
                return false;
            curpos++;
            return true;
        }

        private bool MatchClass(ref int curpos, string set)
        {
            if (curpos >= runtextend || !RegexRunner.CharInClass(CharAt(curpos), set))
                return false;
            curpos++;
            return true;
        }

        private int SkipClass(int curpos, string set)
        {
            while (curpos < runtextend && RegexRunner.CharInClass(CharAt(curpos), set))
                curpos++;
            return curpos;
        }

        protected override bool FindFirstChar()
        {
            for (int curpos = this.runtextpos; curpos < this.runtextend; curpos++)
            {
                // Stops at each "table" occurrence; with none left, runtextpos moves to runtextend
                // so no further attempt is made.
                if (IsAt(curpos, "table"))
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
            runtrackcount = 12;
        }
    }
}
