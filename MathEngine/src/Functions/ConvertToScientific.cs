/*
 * Formats doubles in scientific notation. Form1 uses the standard "E" format with six decimals and
 * a signed three-digit exponent, e.g. 1234.5 gives "1.234500E+003". Form2 rewrites that exponent
 * as " × 10^" with its leading zeros removed.
 */
using System;
using System.Text.RegularExpressions;

namespace MathEngine.Functions
{
    [Serializable]
    public static class ConvertToScientific
    {
        public static string Process(double n)
        {
            return Form1(n);
        }

        public static string Process2(double n)
        {
            return Form2(n);
        }

        public static string Form1(double n)
        {
            return String.Format("{0:E}", n);
        }

        public static string Form2(double n)
        {
            // Values below 1 in size have a negative exponent, so 0.05 gives "5.000000 × 10^-2".
            // The lookahead in the other pattern keeps one digit, so 1.5 gives "1.500000 × 10^0".
            if (Math.Abs(n) < 1.0)
                return Regex.Replace(String.Format("{0:E}", n), "E(\\-)0*", " × 10^-");
            return Regex.Replace(String.Format("{0:E}", n), "E(\\+)0*(?=\\d)", " × 10^");
        }

        /// <summary>
        /// Has rounding errors.
        /// </summary>
        public static string Form2_Broken(double n)
        {
            var power = n.ToString().Length - 1;
            string s = null;
            if (n > 0 && Math.Abs(n) >= 1.0)
                s = n.ToString().Insert(1, ".");
            if (n > 0 && Math.Abs(n) < 1.0)
                power *= -1;
            if (Math.Abs(n) < 1.0)
                power *= -1;
            else if (n < 0.0)
                s = n.ToString().Insert(2, ".");
            else
                s = n.ToString().Insert(1, ".");

            return string.Format("{0} x 10^{1}", s, power);
        }
    }
}
