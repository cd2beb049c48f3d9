/*
 * Static formatting helpers for numeric display: splitting a leading number from its trailing
 * text, inserting thousands separators, and naming a value's magnitude as a place name, a metric
 * prefix or an exponent suffix. The magnitude helpers derive a power of ten from Math.Log10, using
 * the floor for values of 1 or more and the ceiling of its absolute value below 1. Zero is handled
 * first because Log10 of zero is negative infinity.
 */
using MathEngine.Tokens.DictionaryTokens;
using MathEngine.TokenDataStructures;
using System;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace MathEngine.Tools
{
    public class FormatTool
    {
        public const int DefaultDecimalPlaces = 8;
        public const byte DefaultDisplayedDecimalPlaces = 2;
        public const byte RoundingErrorDecimalPlaces = 10;

        /// <summary>
        /// Matches each position inside a digit run that has a multiple of three digits after it,
        /// so replacing with a comma turns 1234567 into 1,234,567. The \B keeps a comma from going
        /// before the first digit.
        /// </summary>
        const string AddCommasPattern = @"\B(?=(\d{3})+(?!\d))";

        /// <summary>
        /// Collects characters while each is a digit or a dot. The first other character ends the
        /// number and is dropped, and everything after it goes into the remainder. "12.5 kg" gives
        /// ["12.5", "kg"], but "12.5kg" gives ["12.5", "g"]. Empty input gives two empty strings.
        /// </summary>
        public static string[] SeperateNumber(string input)
        {
            var inputArray = input.ToArray<char>();
            var number = new StringBuilder();
            var remainder = new StringBuilder();
            var foundSeperator = false;

            foreach (var item in inputArray)
            {
                if (foundSeperator == false)
                {
                    if (RegexTool.IsDigit(item.ToString()))
                    {
                        number.Append(item);
                    }
                    else
                    {
                        foundSeperator = true;
                    }
                }
                else
                {
                    remainder.Append(item);
                }
            }

            return new string[] { number.ToString(), remainder.ToString() };
        }

        public static string AddCommas(string number)
        {
            // Only the part before the first dot is grouped and the first fractional part is
            // appended unchanged, so 1234567.891 gives 1,234,567.891. Any text after a second dot
            // is dropped.
            var array = number.ToString().Split(new char[] { '.' });

            var output = Regex.Replace(array[0], AddCommasPattern, ",");

            if (array.Length > 1)
            {
                output += "." + array[1];
            }

            return output;
        }

        public static string AddCommas(double number)
        {
            // Formats with the default double.ToString() before grouping; only a run of digits
            // before the first dot receives commas.
            return AddCommas(number.ToString());
        }

        public static string GetNamePlace(double number)
        {
            if (number == 0)
            {
                return "zero";
            }

            var numberIsLessThanOne = number < 1;

            // For numbers of 1 or more, the place is the digit count minus one, so 1234567 gives
            // 6.
            var place = (int)Math.Floor(Math.Log10(number));

            if (numberIsLessThanOne)
            {
                // Below 1, the place is the ceiling of the absolute log, so 0.5 gives 1, 0.05
                // gives 2 and 0.001 gives 3. These later become tenth, hundredth and thousandth.
                place = (int)Math.Ceiling(Math.Abs(Math.Log10(number)));
            }

            // Values below 1 deeper than place 92, and any value at place 102 or more, fall
            // outside the named bands and get fixed out-of-range text.
            if (place > 92 & numberIsLessThanOne)
            {
                return "below novemvigintillionth";
            }

            if (place > 101)
            {
                return "above duotrigintillion";
            }

            string output = null;

            // Places 0 to 2 have their own names. After that, each name covers a band of three
            // places: 3 to 5 is thousand and 6 to 8 is million, so 1234567 (place 6) gives
            // million.
            if (place == 0)
            {
                output = "ones";
            }
            else if (place == 1)
            {
                output = "ten";
            }
            else if (place == 2)
            {
                output = "hundred";
            }
            else if (place < 6)
            {
                output = "thousand";
            }
            else if (place < 9)
            {
                output = "million";
            }
            else if (place < 12)
            {
                output = "billion";
            }
            else if (place < 15)
            {
                output = "trillion";
            }
            else if (place < 18)
            {
                output = "quadrillion";
            }
            else if (place < 21)
            {
                output = "quintillion";
            }
            else if (place < 24)
            {
                output = "sextillion";
            }
            else if (place < 27)
            {
                output = "septillion";
            }
            else if (place < 30)
            {
                output = "octillion";
            }
            else if (place < 33)
            {
                output = "nonillion";
            }
            else if (place < 36)
            {
                output = "decillion";
            }
            else if (place < 39)
            {
                output = "undecillion";
            }
            else if (place < 42)
            {
                output = "duodecillion";
            }
            else if (place < 45)
            {
                output = "tredecillion";
            }
            else if (place < 48)
            {
                output = "quattuordecillion";
            }
            else if (place < 51)
            {
                output = "quindecillion";
            }
            else if (place < 54)
            {
                output = "sexdecillion";
            }
            else if (place < 57)
            {
                output = "septdecillion";
            }
            else if (place < 60)
            {
                output = "octodecillion";
            }
            else if (place < 63)
            {
                output = "novemdecillion";
            }
            else if (place < 66)
            {
                output = "vigintillion";
            }
            else if (place < 69)
            {
                output = "unvigintillion";
            }
            else if (place < 72)
            {
                output = "duovigintillion";
            }
            else if (place < 75)
            {
                output = "trevigintillion";
            }
            else if (place < 78)
            {
                output = "quattuovigintillion";
            }
            else if (place < 81)
            {
                output = "quinvigintillion";
            }
            else if (place < 84)
            {
                output = "sexvigintillion";
            }
            else if (place < 87)
            {
                output = "septvigintillion";
            }
            else if (place < 90)
            {
                output = "octovigintillion";
            }
            else if (place < 93)
            {
                output = "novemvigintillion";
            }
            else if (place < 96)
            {
                output = "trigintillion";
            }
            else if (place < 99)
            {
                output = "untrigintillion";
            }
            else if (place < 102)
            {
                output = "duotrigintillion";
            }

            // Fractions get the ordinal ending, turning hundred into hundredth.
            if (numberIsLessThanOne)
            {
                output += "th";
            }

            return output;
        }

        public static string GetMetric(double number)
        {
            // Zero has no prefix; returning here also avoids taking Log10(0).
            if (number == 0)
            {
                return null;
            }

            int power = 0;
            if (number >= 1)
            {
                // Uses the floor of the log, so 45000 gives 4, which falls in the 3 to 5 band and
                // returns kilo. Values from 1 to 9.99 give 0 and no prefix.
                power = (int)Math.Floor(Math.Log10(number));

                if (power < 1)
                {
                    return null;
                }

                if (power == 1)
                {
                    return "deka";
                }
                else if (power == 2)
                {
                    return "hecto";
                }
                else if (power < 6)
                {
                    return "kilo";
                }
                else if (power < 9)
                {
                    return "mega";
                }
                else if (power < 12)
                {
                    return "giga";
                }
                else if (power < 15)
                {
                    return "tera";
                }
                else if (power < 18)
                {
                    return "peta";
                }
                else if (power < 21)
                {
                    return "exa";
                }
                else if (power < 24)
                {
                    return "zetta";
                }
                else if (power < 27)
                {
                    return "yotta";
                }
            }
            else
            {
                // Below 1, the ceiling of the absolute log is used, so 0.05 gives 2 (centi) and
                // 0.0005 gives 4, which lands in the micro band.
                power = (int)Math.Ceiling(Math.Abs(Math.Log10(number)));

                if (power == 1)
                {
                    return "deci";
                }
                else if (power == 2)
                {
                    return "centi";
                }
                else if (power <= 3)
                {
                    return "milli";
                }
                else if (power <= 6)
                {
                    return "micro";
                }
                else if (power <= 9)
                {
                    return "nano";
                }
                else if (power <= 12)
                {
                    return "pico";
                }
                else if (power < 15)
                {
                    return "femto";
                }
                else if (power < 18)
                {
                    return "atto";
                }
                else if (power < 21)
                {
                    return "zepto";
                }
                else if (power < 24)
                {
                    return "yocto";
                }
            }

            // Reached when the power is past the last band on either side, such as 1e30, so
            // callers must accept null.
            return null;
        }

        public static string GetPower(double number)
        {
            var plus = "+";

            // Zero gives an empty suffix instead of taking Log10(0).
            if (number == 0)
            {
                return "";
            }

            // Below 1 the exponent is already negative and prints its own minus sign, so the plus
            // is dropped: 0.05 gives E-2 and 12345 gives E+4.
            if (number < 1)
            {
                plus = "";
            }

            return "E" + plus + Math.Floor(Math.Log10(number)).ToString();
        }

        public static string AddCommasAndRoundDecimal(double number)
        {
            // N0 rounds to a whole number and inserts the current culture's group separators, so
            // 1234.6 gives 1,235 where commas group digits.
            return string.Format("{0:N0}", number);
        }
    }
}
