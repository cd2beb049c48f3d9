/*
 * Approximates a real number by a fraction within a tolerance. RealToFraction splits off the
 * integer part and searches the fractional part with mediants between 0/1 and 1/1 until a mediant
 * lies within the tolerance. The overloads without an error argument use the shared
 * AllowableError, and the Qunit overloads use only Value.
 */
using System;
using MathEngine.DataTypes;

namespace MathEngine.Functions
{
    [Serializable]
    public static class ConvertToFraction
    {
        public const double RecommendedAllowableError = 0.000001;
        /// <summary>
        /// Static and writable, so a change affects every later call that omits the error.
        /// </summary>
        public static double AllowableError = .000001;

        public static Fraction Proc(double value)
        {
            return RealToFraction(value, AllowableError);
        }

        public static Fraction Proc(Qunit value)
        {
            return Proc(value.Value, AllowableError);
        }

        public static Fraction Proc(double value, double error)
        {
            return RealToFraction(value, error);
        }

        public static Fraction Proc(Qunit value, double error)
        {
            return Proc(value.Value, error);
        }

        public static Fraction RealToFraction(double value)
        {
            return RealToFraction(value, AllowableError);
        }

        public static Fraction RealToFraction(double value, double error)
        {
            if (error <= 0.0 || error >= 1.0)
                throw new ArgumentOutOfRangeException(nameof(error), "Must be between 0 and 1 (exclusive).");

            var sign = Math.Sign(value);

            // After the sign is taken and the value made positive, the tolerance is scaled by the
            // value: 250 with 0.000001 becomes 0.00025. For zero the sign is 0 and the tolerance
            // stays absolute.
            if (sign == -1) value = Math.Abs(value);

            //Throw out the sign for now.
            if (sign != 0) error *= value;

            var n = (int) Math.Floor(value);
            value -= n;

            // A fractional part within tolerance of 0 or of 1 gives a whole number; e.g. 2.9999999
            // becomes 3/1.
            if (value < error) return new Fraction(sign * n, 1, true);

            if (1 - error < value) return new Fraction(sign * (n + 1), 1, true);

            /* The lower fraction is 0/1 */
            var lowerN = 0;
            var lowerD = 1;

            /* The upper fraction is 1/1 */
            var upperN = 1;
            var upperD = 1;

            int middleN;
            int middleD;

            while (true)
            {
                /* The middle fraction is (lower_n + upper_n) / (lower_d + upper_d) */
                middleN = lowerN + upperN;
                middleD = lowerD + upperD;

                // Both comparisons are multiplied through by middleD, so no division occurs. For
                // 0.75, 1/2 is too low, then 2/3 is too low, then 3/4 lies within the tolerance
                // and ends the loop.
                if (middleD * (value + error) < middleN)
                {
                    /* real + error < middle : middle is our new upper */
                    upperN = middleN;
                    upperD = middleD;
                }
                else if (middleN < (value - error) * middleD)
                {
                    /* middle < real - error : middle is our new lower */
                    lowerN = middleN;
                    lowerD = middleD;
                }
                else
                {
                    /* Middle is our best fraction */
                    break;
                }
            }

            // Adds the integer part back and restores the sign; e.g. -2.75 gives n = 2 and 3/4, so
            // (2 × 4 + 3) × -1 = -11 over 4.
            return new Fraction((n * middleD + middleN) * sign, middleD, true);
        }
    }
}
