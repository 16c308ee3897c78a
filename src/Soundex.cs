/*
 * Builds a four-character phonetic key for a word: the uppercased first character kept as it is,
 * then digit codes for the later consonants, padded with zeros or cut to four. ToSoundexCode walks
 * the word one character at a time and asks Transform for each character's group. Groups for
 * vowels and Y, for H and W, and for unknown characters are never appended.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace SuperSpellCheckerLibrary
{

    public class Soundex
    {
        /// <summary>
        /// Expects at least one character, since the first is read before the loop.
        /// </summary>
        public static string ToSoundexCode(string aString)
        {       // Works only for ascii
            string working = aString.ToUpper();
            StringBuilder resultBuilder = new StringBuilder();

            int length = working.Length;
            // The first character is kept literally, not coded, so a leading digit or symbol stays
            // in the key.
            resultBuilder.Append(working.Substring(0, 1));

            for (int index = 1; index < length; index++)
            {
                string letvalue = Transform(working.Substring(index, 1));
                // A code is skipped when it equals the last code appended, or the first letter's
                // code while none is. Because vowels, H and W are dropped, equal codes on either
                // side of them merge. Example: "Pfister" skips the F, coded 1 as P is, and gives
                // "P236".
                if (
                  (!letvalue.Equals(resultBuilder.Length == 1 ? Transform(working.Substring(0, 1)) : resultBuilder.ToString().Substring(resultBuilder.Length - 1)))
                  &&
                  (!letvalue.Equals("A")) &&
                  (!letvalue.Equals("S")) &&
                  (!letvalue.Equals(" ")))
                    resultBuilder.Append(letvalue);
            }
            // Padding and then truncating always yields exactly four characters. "Lee" keeps only
            // "L", because both E are vowels, and becomes "L000". "Robert" collects 1, 6 and 3 and
            // becomes "R163".
            resultBuilder.Append("0000");
            return resultBuilder.ToString().Substring(0, 4);
        }

        /// <summary>
        /// Maps one uppercase letter to its group: "A" for vowels and Y, "S" for H and W, a digit
        /// from 1 to 6 for consonants, and a space for anything else, including null, lowercase and
        /// multi-character input.
        /// </summary>
        private static string Transform(string aString)
        {
            if (aString != null)
            {
                // The letter table is rebuilt on each call. Its numbers only index the switch
                // below and never appear in the key.
                Dictionary<string, int> _letterValues = new Dictionary<string, int>(26);
                {
                    _letterValues.Add("A", 0);
                    _letterValues.Add("E", 1);
                    _letterValues.Add("I", 2);
                    _letterValues.Add("O", 3);
                    _letterValues.Add("U", 4);
                    _letterValues.Add("Y", 5);
                    _letterValues.Add("H", 6);
                    _letterValues.Add("W", 7);
                    _letterValues.Add("B", 8);
                    _letterValues.Add("F", 9);
                    _letterValues.Add("P", 10);
                    _letterValues.Add("V", 11);
                    _letterValues.Add("C", 12);
                    _letterValues.Add("G", 13);
                    _letterValues.Add("J", 14);
                    _letterValues.Add("K", 15);
                    _letterValues.Add("Q", 16);
                    _letterValues.Add("S", 17);
                    _letterValues.Add("X", 18);
                    _letterValues.Add("Z", 19);
                    _letterValues.Add("D", 20);
                    _letterValues.Add("T", 21);
                    _letterValues.Add("L", 22);
                    _letterValues.Add("M", 23);
                    _letterValues.Add("N", 24);
                    _letterValues.Add("R", 25);
                }

                int theValue;
                if (_letterValues.TryGetValue(aString, out theValue))
                {
                    // Several letters share one return, which is how C, G, K and S, for example,
                    // all yield the same code "2".
                    switch (theValue)
                    {
                        case 0:             // A
                        case 1:             //E
                        case 2:             //I
                        case 3:             //O
                        case 4:             //U
                        case 5:             // Y
                            return "A";
                        case 6:             // H
                        case 7:             //W
                            return "S";
                        case 8:             //B
                        case 9:             //F
                        case 10:            // P 
                        case 11:            // V
                            return "1";
                        case 12:            // C
                        case 13:            //G
                        case 14:            //J
                        case 15:            // K
                        case 16:            // Q
                        case 17:            // S
                        case 18:            // X
                        case 19:            // Z
                            return "2";
                        case 20:            // D
                        case 21:            // T
                            return "3";
                        case 22:             // L 
                            return "4";
                        case 23:            // M
                        case 24:            // N
                            return "5";
                        case 25:            // R
                            return "6";
                    }
                }
            }
            // Digits, punctuation and spaces land here, and the caller skips the resulting space.
            return " ";
        }
    }
}
