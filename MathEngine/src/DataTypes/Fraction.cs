using System;
using MathEngine.Functions;

namespace MathEngine.DataTypes
{
    /// <summary>
    /// A fraction of two ints; the denominator property rejects zero, but the constructors and
    /// fields do not check it.
    /// </summary>
    [Serializable]
    public struct Fraction
    {
        public int _numerator, _denominator;

        public int Numerator { get { return _numerator; } set { _numerator = value; } }
        public int Denominator {        
            get { return _denominator; } 
            set {

                if (value != 0)
                    _denominator = value;
                else
                    throw new Exception("Denominator cannot be zero");
            } 
        }

        /// <summary>
        /// Reduces by default, which goes through the Denominator setter and so throws for a zero
        /// denominator after dividing by the GCD.
        /// </summary>
        public Fraction(int numerator, int denominator, bool reduce = true)
        {
            _numerator = numerator;
            _denominator = denominator;
            
            if (reduce)
                Reduce();
        }

        public Fraction(int numerator)
        {
            _numerator = numerator;
            _denominator = 1;
        }

        public void Reduce()
        {
            int gcd = GCD.Proc(Numerator, Denominator);
            Numerator = Numerator / gcd;
            Denominator = Denominator / gcd;
        }

        public static Fraction ReduceFraction(Fraction fraction)
        {
            int gcd = GCD.Proc(fraction.Numerator, fraction.Denominator);
            fraction.Numerator = fraction.Numerator / gcd;
            fraction.Denominator = fraction.Denominator / gcd;
            return fraction;
        }

        /// <summary>
        /// Finds the simplest fraction within a relative error of value by walking the Stern-Brocot
        /// tree between 0/1 and 1/1 on the fractional part; 0.333 with error .001 stops at 1/3.
        /// </summary>
        public static Fraction RealToFraction(double value, double error = .001)
        {
            if (error <= 0.0 || error >= 1.0)
            {
                throw new ArgumentOutOfRangeException("error", "Must be between 0 and 1 (exclusive).");
            }

            int sign = Math.Sign(value);
            if (sign == -1)
            {
                value = Math.Abs(value);
            }

            if (sign != 0)
            {
                // error is used relative to the value...
                error *= value;
            }

            // get the whole-number part of the value (rounded towards zero so that we also work with negative numbers)
            int wholePart = (int)Math.Floor(value);

            // strip off the whole-number part of the value so that our later comparisons involving the error are easier
            value -= wholePart;

            // The fractional part is already within error of zero, so the whole part alone is the
            // answer; zero input ends here as 0/1.
            if (value < error)
            {
                // by rounding towards zero, the whole-number part is our best approximation
                return new Fraction(sign * wholePart, 1);
            }

            if ((1 - error) < value)
            {
                // by rounding away from zero, the whle-number part plus one is our best approximation            
                return new Fraction(sign * (wholePart + 1), 1);
            }

            //
            // The lower fraction is 0/1
            // 
            int lowerN = 0;
            int lowerD = 1;

            // 
            // The upper fraction is 1/1
            // 
            int upperN = 1;
            int upperD = 1;

            while (true)
            {
                // 
                // The middle fraction is (lower_n + upper_n) / (lower_d + upper_d)
                // 
                int middleN = checked(lowerN + upperN);
                int middleD = checked(lowerD + upperD);

                // Comparisons are cross-multiplied so no division is needed; middleD grows on
                // every step, so a run of steps to the same side is taken at once.
                if (middleD * (value + error) < middleN)
                {
                    // real + error < middle : middle is our new upper
                    upperN = middleN;
                    upperD = middleD;
                    long steps = ExtraSteps(upperN - upperD * (value + error), lowerD * (value + error) - lowerN);
                    upperN = checked((int)(upperN + steps * lowerN));
                    upperD = checked((int)(upperD + steps * lowerD));
                }
                else if (middleN < (value - error) * middleD)
                {
                    // middle < real - error : middle is our new lower
                    lowerN = middleN;
                    lowerD = middleD;
                    long steps = ExtraSteps((value - error) * lowerD - lowerN, upperN - (value - error) * upperD);
                    lowerN = checked((int)(lowerN + steps * upperN));
                    lowerD = checked((int)(lowerD + steps * upperD));
                }
                else
                {
                    // Middle is our best fraction
                    return new Fraction((wholePart * middleD + middleN) * sign, middleD, false);
                }
            }
        }

        private static long ExtraSteps(double room, double perStep)
        {
            // further steps to the same side that keep the bound, one short to absorb rounding
            double steps = Math.Ceiling(room / perStep) - 2;
            return (long)Math.Max(0, Math.Min(steps, int.MaxValue));
        }

        public override string ToString()
        {
            return $"{Numerator}/{Denominator}";
        }

        public string ToString(Unit unit)
        {
            return $"{Numerator}/{Denominator} {unit.ToString()}";
        }
    }
}
