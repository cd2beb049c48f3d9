/*
 * Thin static wrappers over LINQ, Convert and BitConverter that compute array statistics, set
 * union and intersection, hex and other base strings, RGB hex text and the raw bit pattern of a
 * double; no method keeps state.
 */
using System;
using System.Linq;

namespace MathEngine.Calculators
{
    public static class DotNetCalc
    {
        //Statistics Calculator
        public static double AverageMean(double[] x)
        {
            // Average, Min and Max throw InvalidOperationException on an empty array, while Sum
            // returns 0 for one.
            return x.Average();
        }
        public static double Sum(double[] x)
        {
            return x.Sum();
        }
        public static double Min(double[] x)
        {
            return x.Min();
        }
        public static double Max(double[] x)
        {
            return x.Max();
        }

        //Combinatorics
        public static double[] Union(double[] a, double[] b)
        {
            return a.Union(b).ToArray(); //duplicates removed automatically
        }
        public static double[] Intersect(double[] a, double[] b)
        {
            return a.Intersect(b).ToArray();
        }

        public static string ToUpperCaseHex(double deci)
        {
            // The cast truncates toward zero, so 255.9 gives FF, and a negative value prints as
            // 64-bit two's complement, so -1 gives sixteen F digits.
            return ((long)deci).ToString("X");
        }
        public static string ToLowerCaseHex(double deci)
        {
            return ((long)deci).ToString("x");
        }
        public static string ConvertIntToBase(int decValue, int baseNumber)
        {
            // Convert.ToString accepts only bases 2, 8, 10 and 16 and throws ArgumentException for
            // any other.
            return Convert.ToString(decValue, baseNumber);
        }
        public static string RGBToHex(byte r, byte g, byte b)  // 0–255 range
        {
            return $"{r:X2}{g:X2}{b:X2}";
        }
        public static long ToIntBin(double deci)
        {
            return BitConverter.DoubleToInt64Bits(deci);
        }
    }
}
