using MathEngine.CustomExceptions;
using MathEngine.DataTypes;
using System;

namespace MathEngine.Functions
{
    /// <summary>
    /// The root function container.
    /// </summary>
    [Serializable]
    public class Root : Function, INumberBinaryFunction
    {
        /// <summary>
        /// This uses the base constructor that takes only the parameter amount, unlike the other
        /// root containers.
        /// </summary>
        public Root() : base(ParamAmount.DYADIC)
        { }


        public Number Process(Number a, Number b)
        {
            return Proc(a, b);
        }

        public Number Process(Number a, Percent b)
        {
            throw new InvalidMathException();
        }

        public Qunit Process(Number a, Qunit b)
        {
            throw new InvalidMathException();
        }

        /// <summary>
        /// Double version.
        /// </summary>
        /// <param name="radicand">Value within the radical sighn.</param>
        /// <param name="nth">The rrot degree.</param>
        /// <returns>The result of the root operation.</returns>
        public static double Proc(double radicand, double nth)
        {
            // The degree is truncated to an int before inverting, so a degree of 2.9 gives a
            // square root; a degree below 1 in magnitude truncates to 0 and gives an exponent of
            // infinity.
            double initPow = 1d / (int)nth;
            bool isFlip = false;
            // this insures the correct result for negative values in the radicand
            if(radicand < 0 && IsOdd.Proc(nth))
            {
                isFlip = true;
                radicand *= -1;
            }
            // Math.Pow returns NaN for a negative base with a fractional exponent, so the sign is
            // removed first and restored afterwards for odd degrees; cube root of -8 becomes
            // -(8^(1/3)) = -2.
            double result = Math.Pow(radicand, initPow);
            if (isFlip)
                result *= -1;
            return result;
        }
        /// <summary>
        /// Number version.
        /// </summary>
        /// <param name="radicand">Value within the radical sighn.</param>
        /// <param name="nth">The rrot degree.</param>
        /// <returns>The result of the root operation.</returns>
        public static Number Proc(Number radicand, Number nth)
        {
            // Same truncation and sign handling as the double version.
            double initPow = 1d / (int)(Double)nth;

            bool isFlip = false;
            if (radicand < 0 && IsOdd.Proc(nth))
            {
                isFlip = true;
                radicand *= -1;
            }
            double result = Math.Pow(radicand, initPow);
            if (isFlip)
                result *= -1;
            return (Number)result;
        }
        /// <summary>
        /// Number with int version.
        /// </summary>
        /// <param name="radicand">Value within the radical sighn.</param>
        /// <param name="nth">The rrot degree.</param>
        /// <returns>The result of the root operation.</returns>
        public static Number Proc(Number radicand, int nth)
        {
            // An int degree of 0 makes the exponent infinity rather than throwing.
            double initPow = 1d / nth;

            bool isFlip = false;
            if (radicand < 0 && IsOdd.Proc(nth))
            {
                isFlip = true;
                radicand *= -1;
            }
            double result = Math.Pow(radicand, initPow);
            if (isFlip)
                result *= -1;
            return (Number)result;
        }
        /// <summary>
        /// Double with int version.
        /// </summary>
        /// <param name="radicand">Value within the radical sighn.</param>
        /// <param name="nth">The rrot degree.</param>
        /// <returns>The result of the root operation.</returns>
        public static double Proc(double radicand, int nth)
        {
            double initPow = 1d / nth;
            bool isFlip = false;
            if (radicand < 0 && IsOdd.Proc(nth))
            {
                isFlip = true;
                radicand *= -1;
            }

            double result = Math.Pow(radicand, initPow);
            if (isFlip)
                result *= -1;
            return result;
        }

        public static string[] CreateList(double radicand, int max)
        {
            // Indexes 0 and 1 are left null; entry i holds the i-th root. For example, max 3 gives
            // {null, null, sqrt, cbrt}.
            var list = new string[max < 0 ? 0 : max + 1];
            for(int i = 2; i <= max; i++)
            {
                list[i] = Proc(radicand, i).ToString();
            }

            return list;
        }
    }
}
