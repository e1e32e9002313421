/*
 * Matches one seat line by hand, folding case by lower-casing the text with the current culture.
 * FindFirstChar jumps to the next "seat". Go then checks the prefix and seat number, finds the
 * line end, and walks the name end backward until a parenthesised chip amount completes the match.
 * Each Match helper advances a position only on success, so a failed branch leaves the caller's
 * position ready for the next try.
 */
namespace VelvaTix.OtherPatterns
{
    using System;
    using System.Globalization;

    using System.Text.RegularExpressions;

    /// <summary>
    /// Matcher for the regular expression pattern
    /// <c> Seat\s(\d+)\:\s(.*)\s\((?:\u20AC|\$)?([,.\d]+)\sin\schips\) </c>.
    /// </summary>
    internal class SeatInfoRunner : RegexRunner
    {
        private const string SpaceClass = "\0\0\u0001d";
        private const string DigitClass = "\0\0\u0001\t";
        private const string CurrencyClass = "\0\u0004\0$%\u20AC\u20AD";
        private const string AmountClass = "\0\u0004\u0001,-./\t";

        /// <summary>
        /// Tries one match starting exactly at runtextpos; returning without any Capture leaves the
        /// attempt failed.
        /// </summary>
        protected override void Go()
        {
            int startpoint = this.runtextpos;
            int charup = this.runtextend;
            int curpos = startpoint;

            if (!MatchString(ref curpos, "seat") || !MatchClass(ref curpos, SpaceClass))
                return;

            int seatStart = curpos;
            // Group 1 is the whole DigitClass run, and an empty run fails as \d+ needs one
            // character.
            curpos = SkipClass(curpos, DigitClass);
            if (curpos == seatStart)
                return;
            int seatEnd = curpos;

            if (!MatchChar(ref curpos, ':') || !MatchClass(ref curpos, SpaceClass))
                return;

            int nameStart = curpos;
            int nameEnd = nameStart;
            // Stops at a newline, as the pattern's .* does, so the name never crosses lines.
            while (nameEnd < charup && CharAt(nameEnd) != '\n')
                nameEnd++;

            // Walks backward from the line end, so the rightmost end where the rest fits wins. For
            // a name starting at 8 on a line ending at 29, ends 29, 28, 27 and so on are tried,
            // and nameEnd equal to nameStart still allows an empty name.
            for (; nameEnd >= nameStart; nameEnd--)
            {
                curpos = nameEnd;
                if (!MatchClass(ref curpos, SpaceClass) || !MatchChar(ref curpos, '('))
                    continue;

                int amountStart = curpos;
                int amountEnd;
                int matchEnd;
                // Tries the optional currency character first, then falls back to reading the
                // amount straight after '(' when that branch fails.
                if (!MatchClass(ref amountStart, CurrencyClass) || !MatchChips(amountStart, out amountEnd, out matchEnd))
                {
                    amountStart = curpos;
                    if (!MatchChips(amountStart, out amountEnd, out matchEnd))
                        continue;
                }

                Capture(1, seatStart, seatEnd);
                Capture(2, nameStart, nameEnd);
                Capture(3, amountStart, amountEnd);
                // Group 0 spans from the attempt start to just after "chips)", and runtextpos
                // moves there for the next search.
                Capture(0, startpoint, matchEnd);
                this.runtextpos = matchEnd;
                return;
            }
        }

        /// <summary>
        /// Reads a non-empty AmountClass run as group 3, then requires the " in chips)" tail; both
        /// end positions come back through out parameters.
        /// </summary>
        private bool MatchChips(int curpos, out int amountEnd, out int matchEnd)
        {
            amountEnd = SkipClass(curpos, AmountClass);
            matchEnd = amountEnd;
            if (amountEnd == curpos)
                return false;
            return MatchClass(ref matchEnd, SpaceClass)
                && MatchString(ref matchEnd, "in")
                && MatchClass(ref matchEnd, SpaceClass)
                && MatchString(ref matchEnd, "chips)");
        }

        private char CharAt(int index)
        {
            // The literals compared against this are all written in lower case so that either case
            // in the text matches.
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
            // Stops at the first "seat" at or after runtextpos; with none left, runtextpos moves
            // to runtextend to report no match.
            for (int curpos = this.runtextpos; curpos < this.runtextend; curpos++)
            {
                if (IsAt(curpos, "seat"))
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
            runtrackcount = 15;
        }
    }
}
