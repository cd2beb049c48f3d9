/*
 * Converts numbers between positional bases, where a base is a digit string whose length is the
 * radix and each character's index is its digit value. XToDeci reads a string into a double,
 * DeciToX writes a double back out, and BaseToBase chains the two. The named helpers pass one of
 * the constant digit strings, while the int overloads take a prefix of Alphabet. GetNumberBase
 * maps a lowercase name to NumberBase, falling back to Other.
 */
using System;
using System.Linq;


namespace MathEngine.Calculators {
    public class NumberBaseCalc {

        public const string Alphabet = "0123456789abcdefghijklmnopqrstuvwxyz";
        public const string Hex = "0123456789abcdef";
        public const string Dec = "0123456789";
        public const string Oct = "01234567";
        public const string Bin = "01";

        /// <summary>
        /// Works by repeated division: each remainder picks the next digit, which is prepended so
        /// the most significant digit ends up first; for example, 10 in Bin gives remainders 0, 1,
        /// 0, 1 and the result "1010".
        /// </summary>
        public static string DeciToX(double deci, string newBase) {
            if (deci == 0)
                return "0";
            string result = "";
            int bs = newBase.Length;
            // A digit string of length 0 or 1 returns this text instead of digits.
            if( bs <= 1) return "cannot have 0 base";
            // Negative inputs skip the loop and yield an empty string.
            while (deci > 0) {
                // The remainder is cast to int, which truncates any fraction.
                result = newBase.ToCharArray().ElementAt((int)(deci % bs)).ToString() + result;
                deci = Math.Floor(deci / bs);
            }
            return result;
        }

        public static double XToDeci(string value, string theBase) {
            double result = 0;
            int bs = theBase.Length;
            int vl = value.Length;
            for (int i = vl - 1; i >= 0; i--) {

                string ch = value.Substring(i, 1);
                int chI = theBase.IndexOf(ch);
                // This reduces to vl - i, so the rightmost character has position 1 and weight
                // bs^0; for example, "ff" in Hex is 15*16 + 15 = 255.
                int position = vl - 1 - i + 1;
                result += chI * Math.Pow(bs, position - 1);
            }
            return result;
        }
        public static string BaseToBase(string value, string valueBase, string outputBase) {
            return DeciToX(XToDeci(value, valueBase), outputBase);
        }
        public static string DeciToX(double deci, int numberBase) {
            return DeciToX(deci, Alphabet.Substring(0, numberBase));
        }
        public static double HexToDeci(string value) {
            return XToDeci(value, Hex);
        }
        public static double OctToDeci(string value) {
            return XToDeci(value, Oct);
        }
        public static double BinToDeci(string value) {
            return XToDeci(value, Bin);
        }
        public static string DeciToHex(double deci) {
            return DeciToX(deci, Hex);
        }
        public static string DeciToOct(double deci) {
            return DeciToX(deci, Oct);
        }
        public static string DeciToBin(double deci) {
            return DeciToX(deci, Bin);
        }
        public static NumberBase GetNumberBase(string numberBase) {
            switch (numberBase) {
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
            }
            return NumberBase.Other;
        }
        public static string GetNumberBaseAlphabet(int numberBase) {
            return Alphabet.Substring(0,numberBase);
        }

    }
}
