/*
 * Character helpers for plain and superscript digits: membership tests against the static arrays,
 * mapping between digits 0 to 9 and their superscript characters, and incrementing or stripping
 * superscript exponents. The superscript array is ordered ⁰ to ⁹, so a character's index equals
 * its value, and IfSuperscriptReturnValue relies on that. The arrays are public fields read
 * directly by every lookup, so changing them changes each test.
 */
using System;

namespace MathEngine.Tools
{
    public static class SymbolTool
    {
        public static char[] Digit = new char[] { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9' };
        /// <summary>
        /// Number adds the dot to the digits, so IsNumber accepts '.' while IsDigit does not.
        /// </summary>
        public static char[] Number = new char[] { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9', '.' };
        public static char[] NumberSuperscript = new char[] { '⁰', '¹', '²', '³', '⁴', '⁵', '⁶', '⁷', '⁸', '⁹' };
        public static char NegativeSignSuperscript = '⁻';
        public static char PositiveSignSuperscript = '⁺';


        public static bool IsNumber(char x)
        {
            foreach (var item in Number)
            {
                if (x == item)
                {
                    return true;
                }
            }

            return false;
        }

        public static bool IsDigit(char x)
        {
            foreach (var item in Digit)
            {
                if (x == item)
                {
                    return true;
                }
            }

            return false;
        }

        public static bool IsNumberSuperscript(char x)
        {
            foreach (var item in NumberSuperscript)
            {
                if (x == item)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// General linear search; IsNumber, IsDigit and IsNumberSuperscript run the same loop over
        /// fixed arrays.
        /// </summary>
        public static bool CheckIfCharInArray(char x, char[] array)
        {
            foreach (var item in array)
            {
                if (x == item)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Returns the index in NumberSuperscript, which equals the digit, so ³ gives 3; any other
        /// character gives -1.
        /// </summary>
        public static int IfSuperscriptReturnValue(char x)
        {
            for (int j = 0; j < NumberSuperscript.Length; j++)
            {
                if (x == NumberSuperscript[j])
                {
                    return j;
                }
            }
            return -1;
        }

        /// <summary>
        /// Only the superscript minus and plus map to a sign type; digits and every other character
        /// give SpecificType.Null.
        /// </summary>
        public static SpecificType IfSuperscriptReturnType(char x)
        {
            for (int j = 0; j < NumberSuperscript.Length; j++)
            {
                if (x == NegativeSignSuperscript)
                {
                    return SpecificType.NegativeSign;
                }
                else if (x == PositiveSignSuperscript)
                {
                    return SpecificType.PositiveSign;
                }
            }
            return SpecificType.Null;
        }

        /// <summary>
        /// Only the last character changes, and the caller's array is modified in place before
        /// being turned into the returned string, so x² becomes x³. The loop stops before ⁹, so a
        /// final ⁹ or a non-superscript character comes back unchanged. An empty array throws
        /// IndexOutOfRangeException.
        /// </summary>
        public static string IncreaseSuperscriptByOne(char[] x)
        {
            var final = x[x.Length - 1];

            for (int j = 0; j < NumberSuperscript.Length - 1; j++)
            {
                if (final == NumberSuperscript[j])
                {
                    var number = SuperscriptToNumber(final);
                    number++;

                    if (number != -1)
                    {
                        x[x.Length - 1] = NumberToSuperscript_char(number);
                    }
                }
            }

            return x.ToStringContents();
        }

        /// <summary>
        /// Accepts only 0 to 9. Anything else, including 10 or -1, throws, so callers must split
        /// multi-digit exponents themselves.
        /// </summary>
        public static string NumberToSuperscript(int x)
        {
            switch (x)
            {
                case 1:
                    return "¹";
                case 2:
                    return "²";
                case 3:
                    return "³";
                case 4:
                    return "⁴";
                case 5:
                    return "⁵";
                case 6:
                    return "⁶";
                case 7:
                    return "⁷";
                case 8:
                    return "⁸";
                case 9:
                    return "⁹";
                case 0:
                    return "⁰";
                default:
                    throw new Exception("NumberToSuprerscript() integer not found.");
            }
        }

        /// <summary>
        /// Char twin of NumberToSuperscript, with the same 0 to 9 range and the same exception.
        /// </summary>
        public static char NumberToSuperscript_char(int x)
        {
            switch (x)
            {
                case 1:
                    return '¹';
                case 2:
                    return '²';
                case 3:
                    return '³';
                case 4:
                    return '⁴';
                case 5:
                    return '⁵';
                case 6:
                    return '⁶';
                case 7:
                    return '⁷';
                case 8:
                    return '⁸';
                case 9:
                    return '⁹';
                case 0:
                    return '⁰';
                default:
                    throw new Exception("NumberToSuprerscript() integer not found.");
            }
        }

        /// <summary>
        /// Inverse mapping that returns -1 instead of throwing for characters outside ⁰ to ⁹.
        /// </summary>
        public static int SuperscriptToNumber(char x)
        {
            switch (x)
            {
                case '¹':
                    return 1;
                case '²':
                    return 2;
                case '³':
                    return 3;
                case '⁴':
                    return 4;
                case '⁵':
                    return 5;
                case '⁶':
                    return 6;
                case '⁷':
                    return 7;
                case '⁸':
                    return 8;
                case '⁹':
                    return 9;
                case '⁰':
                    return 0;
                default:
                    return -1;
            }
        }

        public static string RemoveSuperscript(string x)
        {
            // Strips superscript digits only; the superscript signs are not in the pattern, so x⁻¹
            // becomes x⁻.
            return RegexTool.Remove(x, RegexTool.Superscripts);
        }
    }
}
