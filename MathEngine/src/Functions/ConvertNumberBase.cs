/*
 * Converts between number bases, where a base is given as its digit alphabet and the alphabet's
 * length is the radix. Every conversion goes through a double: XtoDeci reads a digit string into a
 * value, DeciToX writes a value as digits, and XtoX, BaseToBase and the fixed Bin/Oct/Hex helpers
 * chain these two.
 */
using System;
using System.Linq;
using MathEngine.DataTypes;

namespace MathEngine.Functions
{
    [Serializable]
    public static class ConvertNumberBase
    {
        /// <summary>
        /// Digits for radixes up to 36; a base-n alphabet is its first n characters, so a
        /// numberBase above 36 makes Substring throw ArgumentOutOfRangeException.
        /// </summary>
        public const string Alphabet = "0123456789abcdefghijklmnopqrstuvwxyz";
        public const string Hex = "0123456789abcdef";
        public const string Dec = "0123456789";
        public const string Oct = "01234567";
        public const string Bin = "01";

        public static string XtoX(double fromValue, string fromAlphabet, string toAlphabet)
        {
            // A ten-character fromAlphabet means fromValue is used as is; otherwise its decimal
            // text is read as digits of fromAlphabet.
            if (fromAlphabet.Length != 10) fromValue = XtoDeci(fromValue.ToString(), fromAlphabet);
            return DeciToX(fromValue, toAlphabet);
        }

        public static string DeciToX(double deci, string toAlphabet)
        {
            var s = "";
            var basenum = toAlphabet.Length;
            // A one-digit alphabet would never shrink deci, so bases below 2 return this message
            // text instead of digits.
            if (basenum <= 1) return "cannot have 0 base";

            if (deci == 0) return "0";

            // Takes remainders with the least significant digit first and prepends each one; e.g.
            // 10 in Bin gives remainders 0, 1, 0, 1 and "1010". A fractional part is dropped by
            // the int cast and Floor, and negative input skips the loop and returns an empty
            // string.
            while (deci > 0)
            {
                s = toAlphabet.ToCharArray().ElementAt((int) (deci % basenum)).ToString() + s;
                deci = Math.Floor(deci / basenum);
            }

            return s;
        }

        public static string DeciToX(double deci, int numberBase)
        {
            return DeciToX(deci, Alphabet.Substring(0, numberBase));
        }

        public static double XtoDeci(string fromValue, string fromAlphabet)
        {
            // Lowercasing lets uppercase input such as "FF" match the lowercase alphabets.
            fromValue = fromValue.ToLower();
            double d = 0;
            var basenum = fromAlphabet.Length;
            var strlen = fromValue.Length;
            for (var i = strlen - 1; i >= 0; i--)
            {
                var str = fromValue.Substring(i, 1);
                var val = fromAlphabet.IndexOf(str);
                // pos - 1 is the digit's place counted from the right; e.g. "ff" in Hex adds 15 ×
                // 16^0 and 15 × 16^1, giving 255.
                var pos = strlen - 1 - i + 1;
                d = d + val * Math.Pow(basenum, pos - 1);
            }

            return d;
        }


        public static string BaseToBase(string input, string inputBase, string outputBase)
        {
            return DeciToX(XtoDeci(input, inputBase), outputBase);
        }

        public static string DecToBin(double deci)
        {
            return DeciToX(deci, Bin);
        }

        public static string DecToOct(double deci)
        {
            return DeciToX(deci, Oct);
        }

        public static string DecToHex(double deci)
        {
            return DeciToX(deci, Hex);
        }

        public static double BinToDec(string value)
        {
            return XtoDeci(value, Bin);
        }

        public static double OctToDec(string value)
        {
            return XtoDeci(value, Oct);
        }

        public static double HexToDec(string value)
        {
            return XtoDeci(value, Hex);
        }

        public static NumberBase GetNumberBase(string numberBase)
        {
            // Matching is exact and case-sensitive, so inputs such as "Bin" or "HEX" return Other.
            switch (numberBase)
            {
                case "bin":
                case "binary":
                    return NumberBase.Bin;
                case "oct":
                case "octal":
                    return NumberBase.Oct;
                case "dec":
                case "decimal":
                    return NumberBase.Dec;
                case "hex":
                case "hexidecimal":
                    return NumberBase.Hex;
                default:
                    return NumberBase.Other;
            }
        }

        public static string GetNumberBaseAlphabet(int numberBase)
        {
            return Alphabet.Substring(0, numberBase);
        }
    }
}
