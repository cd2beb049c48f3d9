/*
 * Writes a number as a short figure plus a place name, such as "2.5 hundred" or "5 tenths", rather
 * than spelling out every digit. Process handles zero and the sign, then picks one of two helpers
 * by whether the value is below 1. Each helper takes the decimal magnitude from Math.Log10 and
 * chooses the place name for that magnitude. It then reads the digits from the number's invariant
 * string, places the point and passes the result through Chop.Proc with a precision of 2. The
 * Qunit overload appends the unit after the words.
 */
using System;
using System.Globalization;
using System.Text.RegularExpressions;
using MathEngine.DataTypes;

namespace MathEngine.Functions
{
    public static class ConvertToWord
    {
        /// <summary>
        /// Negative values are written as "minus" followed by the words for their absolute value.
        /// </summary>
        public static string Process(double x)
        {
            // Zero is handled first because Math.Log10(0) is negative infinity and would give no
            // usable magnitude.
            if (x == 0) return "zero";
            if (x < 0) return "minus " + Process(-x);
            // Values between 0 and 1 go to the fraction helper, and everything from 1 up goes to
            // the large-number helper.
            if (x < 1) return ToNumberWithNamePlace_WhereNumberIsLessThanOne(x);
            return ToNumberWithNamePlace_WhereNumberIsOneOrGreater(x);
        }

        public static string Process(Qunit x)
        {
            // Only Value is put into words; Unit is appended after a space through string
            // interpolation.
            return $"{Process(x.Value)} {x.Unit}";
        }

        private static string ToNumberWithNamePlace_WhereNumberIsOneOrGreater(double number, int precision = 2)
        {
            var decimalPlace = 0;
            string magnitudeName = null;
            // magnitude is the power of ten of the leading digit: 250 gives Log10 ≈ 2.40 and
            // magnitude 2, and 12345 gives 4.
            var magnitude = (int) Math.Floor(Math.Log10(number));

            // Beyond duotrigintillion there is no name, so null is returned, which Process passes
            // on.
            if (magnitude > 101) return null;

            // Values from 1 to below 100 get these fixed placeholder strings instead of a figure
            // and a name.
            if (magnitude == 0) return "(ones)";
            if (magnitude == 1) return "(tens)";
            if (magnitude == 2)
            {
                // 250 has the digits "250"; a point after the first digit gives "2.50", which is
                // trimmed to "2.5 hundred".
                magnitudeName = "hundred";
                decimalPlace = 1;
            }
            else if (magnitude < 6)
            {
                // Each name from thousand upward covers three magnitudes, and decimalPlace is 1, 2
                // or 3, the count of digits before the point; e.g. 12345 has magnitude 4 and
                // decimalPlace 2, and becomes "12.345" before Chop.Proc.
                magnitudeName = "thousand";
                decimalPlace = magnitude - 2;
            }
            else if (magnitude < 9)
            {
                // Here the offset is 5, so 1,000,000 has decimalPlace 1 and 123,456,789 has
                // decimalPlace 3, giving "123.456789" before chopping.
                magnitudeName = "million";
                decimalPlace = magnitude - 5;
            }
            else if (magnitude < 12)
            {
                magnitudeName = "billion";
                decimalPlace = magnitude - 8;
            }
            else if (magnitude < 15)
            {
                magnitudeName = "trillion";
                decimalPlace = magnitude - 11;
            }
            else if (magnitude < 18)
            {
                magnitudeName = "quadrillion";
                decimalPlace = magnitude - 14;
            }
            else if (magnitude < 21)
            {
                magnitudeName = "quintillion";
                decimalPlace = magnitude - 17;
            }
            else if (magnitude < 24)
            {
                magnitudeName = "sextillion";
                decimalPlace = magnitude - 20;
            }
            else if (magnitude < 27)
            {
                magnitudeName = "septillion";
                decimalPlace = magnitude - 23;
            }
            else if (magnitude < 30)
            {
                magnitudeName = "octillion";
                decimalPlace = magnitude - 26;
            }
            else if (magnitude < 33)
            {
                magnitudeName = "nonillion";
                decimalPlace = magnitude - 29;
            }
            else if (magnitude < 36)
            {
                magnitudeName = "decillion";
                decimalPlace = magnitude - 32;
            }
            else if (magnitude < 39)
            {
                magnitudeName = "undecillion";
                decimalPlace = magnitude - 35;
            }
            else if (magnitude < 42)
            {
                magnitudeName = "duodecillion";
                decimalPlace = magnitude - 38;
            }
            else if (magnitude < 45)
            {
                magnitudeName = "tredecillion";
                decimalPlace = magnitude - 41;
            }
            else if (magnitude < 48)
            {
                magnitudeName = "quattuordecillion";
                decimalPlace = magnitude - 44;
            }
            else if (magnitude < 51)
            {
                magnitudeName = "quindecillion";
                decimalPlace = magnitude - 47;
            }
            else if (magnitude < 54)
            {
                magnitudeName = "sexdecillion";
                decimalPlace = magnitude - 50;
            }
            else if (magnitude < 57)
            {
                magnitudeName = "septdecillion";
                decimalPlace = magnitude - 53;
            }
            else if (magnitude < 60)
            {
                magnitudeName = "octodecillion";
                decimalPlace = magnitude - 56;
            }
            else if (magnitude < 63)
            {
                magnitudeName = "novemdecillion";
                decimalPlace = magnitude - 59;
            }
            else if (magnitude < 66)
            {
                magnitudeName = "vigintillion";
                decimalPlace = magnitude - 62;
            }
            else if (magnitude < 69)
            {
                magnitudeName = "unvigintillion";
                decimalPlace = magnitude - 65;
            }
            else if (magnitude < 72)
            {
                magnitudeName = "duovigintillion";
                decimalPlace = magnitude - 68;
            }
            else if (magnitude < 75)
            {
                magnitudeName = "trevigintillion";
                decimalPlace = magnitude - 71;
            }
            else if (magnitude < 78)
            {
                magnitudeName = "quattuovigintillion";
                decimalPlace = magnitude - 74;
            }
            else if (magnitude < 81)
            {
                magnitudeName = "quinvigintillion";
                decimalPlace = magnitude - 77;
            }
            else if (magnitude < 84)
            {
                magnitudeName = "sexvigintillion";
                decimalPlace = magnitude - 80;
            }
            else if (magnitude < 87)
            {
                magnitudeName = "septvigintillion";
                decimalPlace = magnitude - 83;
            }
            else if (magnitude < 90)
            {
                magnitudeName = "octovigintillion";
                decimalPlace = magnitude - 86;
            }
            else if (magnitude < 93)
            {
                magnitudeName = "novemvigintillion";
                decimalPlace = magnitude - 89;
            }
            else if (magnitude < 96)
            {
                magnitudeName = "trigintillion";
                decimalPlace = magnitude - 92;
            }
            else if (magnitude < 99)
            {
                magnitudeName = "untrigintillion";
                decimalPlace = magnitude - 95;
            }
            else if (magnitude < 102)
            {
                // The last named group covers magnitudes 99 to 101, matching the null return above
                // 101.
                magnitudeName = "duotrigintillion";
                decimalPlace = magnitude - 98;
            }

            // Drops the point so the digit string can be re-pointed at decimalPlace. The invariant
            // culture is used so the decimal separator is always ".".
            var n = number.ToString(CultureInfo.InvariantCulture).Replace(".", "");

            // Large values print in exponent form, such as 1E+20. The exponent is replaced by "00"
            // so that a one-digit mantissa still has the up to three digits decimalPlace needs:
            // 1E+20 becomes "100" with magnitude 20 and decimalPlace 3, and reads "100
            // quintillion".
            n = Regex.Replace(n, "E\\+.+", "00");
            // The point is inserted only when digits remain after it, so "100" with decimalPlace 3
            // stays as it is.
            if (n.Length > decimalPlace) n = n.Insert(decimalPlace, ".");
            // Strips trailing zeros only when they follow a point, so "2.50" becomes "2.5" while
            // "100" keeps its zeros.
            n = Regex.Replace(n, "(?<=\\..*)0+$", "");
            // Removes a point left with nothing after it, e.g. "1." from 1,000,000 becomes "1".
            n = Regex.Replace(n, "\\.$", "");
            // Chop.Proc gets the default precision of 2, which no caller in this class overrides.
            n = Chop.Proc(n, precision);
            // The figure and the name are joined by one space; no plural "s" is added here, unlike
            // in the fraction helper.
            return string.Format("{0} {1}", n, magnitudeName);
        }

        private static string ToNumberWithNamePlace_WhereNumberIsLessThanOne(double number, int precision = 2)
        {
            string namePlace = null;
            // magnitude counts the places to the first significant digit: 0.25 gives Log10 ≈ -0.60
            // and magnitude 1, 0.05 gives 2 and 0.0005 gives 4. An exact power such as 0.01 gives
            // exactly 2.
            var magnitude = (int) Math.Ceiling(Math.Abs(Math.Log10(number)));
            var decimalPlace = 0;
            // Numbers below 1e-92 give a magnitude above 92 and return null.
            if (magnitude > 92) return null;

            // Here decimalPlace only picks the "ten-" or "hundred-" prefix further down; the point
            // always goes after the first significant digit.
            if (magnitude == 1)
            {
                namePlace = "tenth";
                decimalPlace = 1;
            }
            else if (magnitude == 2)
            {
                // 0.05 lands here and reads "5 hundredths"; decimalPlace 1 means no prefix.
                namePlace = "hundredth";
                decimalPlace = 1;
            }
            else if (magnitude < 6)
            {
                // Each name from thousandth on covers three magnitudes, and decimalPlace 1, 2 or 3
                // selects no prefix, "ten-" or "hundred-"; e.g. 0.0005 has magnitude 4 and reads
                // "5 ten-thousandths".
                namePlace = "thousandth";
                decimalPlace = magnitude - 2;
            }
            else if (magnitude < 9)
            {
                // 0.000005 has magnitude 6 and decimalPlace 1, giving "5 millionths".
                namePlace = "millionth";
                decimalPlace = magnitude - 5;
            }
            else if (magnitude < 12)
            {
                namePlace = "billionth";
                decimalPlace = magnitude - 8;
            }
            else if (magnitude < 15)
            {
                namePlace = "trillionth";
                decimalPlace = magnitude - 11;
            }
            else if (magnitude < 18)
            {
                namePlace = "quadrillionth";
                decimalPlace = magnitude - 14;
            }
            else if (magnitude < 21)
            {
                namePlace = "quintillionth";
                decimalPlace = magnitude - 17;
            }
            else if (magnitude < 24)
            {
                namePlace = "sextillionth";
                decimalPlace = magnitude - 20;
            }
            else if (magnitude < 27)
            {
                namePlace = "septillionth";
                decimalPlace = magnitude - 23;
            }
            else if (magnitude < 30)
            {
                namePlace = "octillionth";
                decimalPlace = magnitude - 26;
            }
            else if (magnitude < 33)
            {
                namePlace = "nonillionth";
                decimalPlace = magnitude - 29;
            }
            else if (magnitude < 36)
            {
                namePlace = "decillionth";
                decimalPlace = magnitude - 32;
            }
            else if (magnitude < 39)
            {
                namePlace = "undecillionth";
                decimalPlace = magnitude - 35;
            }
            else if (magnitude < 42)
            {
                namePlace = "duodecillionth";
                decimalPlace = magnitude - 38;
            }
            else if (magnitude < 45)
            {
                namePlace = "tredecillionth";
                decimalPlace = magnitude - 41;
            }
            else if (magnitude < 48)
            {
                namePlace = "quattuordecillionth";
                decimalPlace = magnitude - 44;
            }
            else if (magnitude < 51)
            {
                namePlace = "quindecillionth";
                decimalPlace = magnitude - 47;
            }
            else if (magnitude < 54)
            {
                namePlace = "sexdecillionth";
                decimalPlace = magnitude - 50;
            }
            else if (magnitude < 57)
            {
                namePlace = "septdecillionth";
                decimalPlace = magnitude - 53;
            }
            else if (magnitude < 60)
            {
                namePlace = "octodecillionth";
                decimalPlace = magnitude - 56;
            }
            else if (magnitude < 63)
            {
                namePlace = "novemdecillionth";
                decimalPlace = magnitude - 59;
            }
            else if (magnitude < 66)
            {
                namePlace = "vigintillionth";
                decimalPlace = magnitude - 62;
            }
            else if (magnitude < 69)
            {
                namePlace = "unvigintillionth";
                decimalPlace = magnitude - 65;
            }
            else if (magnitude < 72)
            {
                namePlace = "duovigintillionth";
                decimalPlace = magnitude - 68;
            }
            else if (magnitude < 75)
            {
                namePlace = "trevigintillionth";
                decimalPlace = magnitude - 71;
            }
            else if (magnitude < 78)
            {
                namePlace = "quattuovigintillionth";
                decimalPlace = magnitude - 74;
            }
            else if (magnitude < 81)
            {
                namePlace = "quinvigintillionth";
                decimalPlace = magnitude - 77;
            }
            else if (magnitude < 84)
            {
                namePlace = "sexvigintillionth";
                decimalPlace = magnitude - 80;
            }
            else if (magnitude < 87)
            {
                namePlace = "septvigintillionth";
                decimalPlace = magnitude - 83;
            }
            else if (magnitude < 90)
            {
                namePlace = "octovigintillionth";
                decimalPlace = magnitude - 86;
            }
            else if (magnitude < 93)
            {
                namePlace = "novemvigintillionth";
                decimalPlace = magnitude - 89;
            }
            else if (magnitude < 96)
            {
                namePlace = "trigintillionth";
                decimalPlace = magnitude - 92;
            }
            else if (magnitude < 99)
            {
                namePlace = "untrigintillionth";
                decimalPlace = magnitude - 95;
            }
            else if (magnitude < 102)
            {
                namePlace = "duotrigintillionth";
                decimalPlace = magnitude - 98;
            }

            // Drops the point, so 0.25 becomes "025"; very small values print in exponent form,
            // such as 1.5E-07, and become "15E-07".
            var n = number.ToString(CultureInfo.InvariantCulture).Replace(".", "");
            // Removes the exponent and leaves only the significant digits, since magnitude already
            // holds the scale.
            n = Regex.Replace(n, "E-.+", "");
            // Strips leading zeros so the first significant digit comes first: "025" becomes "25".
            n = Regex.Replace(n, "^0+", "");
            // The point after the first digit makes "25" read "2.5", so 0.25 becomes "2.5 tenths".
            n = n.Insert(1, ".");
            // A single digit such as "5" leaves a bare "5.", which is removed here.
            n = Regex.Replace(n, "\\.$", "");
            n = Chop.Proc(n, precision);
            // Only a figure of exactly "1" keeps the name singular, e.g. 0.1 gives "1 tenth";
            // anything else, including "1.5", adds "s".
            if (n != "1") namePlace += "s";
            var tens = "";
            // decimalPlace 2 or 3 puts "ten-" or "hundred-" before the name, so 0.00005, with
            // magnitude 5, reads "5 hundred-thousandths".
            if (decimalPlace == 2)
                tens = "ten-";
            else if (decimalPlace == 3)
                tens = "hundred-";
            return string.Format("{0} {1}{2}", n, tens, namePlace);
        }
    }
}
