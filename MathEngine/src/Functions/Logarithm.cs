using MathEngine.CustomExceptions;
using MathEngine.DataTypes;
using System;

namespace MathEngine.Functions
{
    /// <summary>
    /// The logarithm function.
    /// </summary>
    [Serializable]
    public class Logarithm : Function, INumberBinaryFunction
    {
        public Logarithm() : base(1, ParamAmount.DYADIC, ReturnType.NUMBER, FunctionName.FROM_OF)
        { }


        /// <summary>
        /// Math.Log(x, base) gives NaN for a negative x or a base of 1, and negative infinity for x
        /// of 0, so none of these throw.
        /// </summary>
        public Number Process(Number x, Number newBase)
        {
            return Proc(x, (double)newBase);
        }

        public Number Process(Number a, Percent b)
        {
            // A logarithm with a percent or quantity base is treated as undefined and rejected.
            throw new InvalidMathException();
        }

        public Qunit Process(Number a, Qunit b)
        {
            throw new InvalidMathException();
        }

        /// <summary>
        /// Double version of the log function.
        /// </summary>
        /// <param name="x">The value to get the log of.</param>
        /// <param name="newBase">The base to set.</param>
        /// <returns>The log of x with a new base newBase.</returns>
        public static double Proc(double x, double newBase)
        {
            // Math.Log(x, newBase) computes ln(x) / ln(newBase); for example Math.Log(8, 2) is 3.
            return Math.Log(x, newBase);
        }

        /// <summary>
        /// Number version of the log function.
        /// </summary>
        /// <param name="x">The value to get the log of.</param>
        /// <param name="newBase">The base to set.</param>
        /// <returns>The log of x with a new base newBase.</returns>
        public static Number Proc(Number x, double newBase)
        {
            return (Number)Math.Log(x, newBase);
        }

        /// <summary>
        /// Qunit version of the log function.
        /// </summary>
        /// <param name="x">The value to get the log of.</param>
        /// <param name="newBase">The base to set.</param>
        /// <returns>The log of x with a new base newBase.</returns>
        public static Qunit Proc(Qunit x, double newBase)
        {
            // The log is taken of the magnitude only, and the unit of x is carried over unchanged
            // onto the result.
            return new Qunit((Number)Math.Log(x.Value, newBase), x.Unit);
        }

        /// <summary>
        /// The natural logarithm.
        /// </summary>
        /// <param name="x">The value to get the log of.</param>
        /// <returns>The ln of x.</returns>
        public static double Ln(double x)
        {
            // Same result as Math.Log(x), the natural logarithm; Ln(Math.E) is 1.
            return Math.Log(x, Math.E);
        }

        /// <summary>
        /// The log base 2.
        /// </summary>
        /// <param name="x">The value to get the log of.</param>
        /// <returns>The log of x.</returns>
        public static double Log2(double x)
        {
            return Math.Log(x, 2);
        }

        /// <summary>
        /// The log base 3.
        /// </summary>
        /// <param name="x">The value to get the log of.</param>
        /// <returns>The log of x.</returns>
        public static double Log3(double x)
        {
            return Math.Log(x, 3);
        }

        /// <summary>
        /// The log base 4.
        /// </summary>
        /// <param name="x">The value to get the log of.</param>
        /// <returns>The log of x.</returns>
        public static double Log4(double x)
        {
            return Math.Log(x, 4);
        }

        /// <summary>
        /// The log base 5.
        /// </summary>
        /// <param name="x">The value to get the log of.</param>
        /// <returns>The log of x.</returns>
        public static double Log5(double x)
        {
            return Math.Log(x, 5);
        }

        /// <summary>
        /// The log base 6.
        /// </summary>
        /// <param name="x">The value to get the log of.</param>
        /// <returns>The log of x.</returns>
        public static double Log6(double x)
        {
            return Math.Log(x, 6);
        }

        /// <summary>
        /// The log base 7.
        /// </summary>
        /// <param name="x">The value to get the log of.</param>
        /// <returns>The log of x.</returns>
        public static double Log7(double x)
        {
            return Math.Log(x, 7);
        }

        /// <summary>
        /// The log base 8.
        /// </summary>
        /// <param name="x">The value to get the log of.</param>
        /// <returns>The log of x.</returns>
        public static double Log8(double x)
        {
            return Math.Log(x, 8);
        }

        /// <summary>
        /// The log base 9.
        /// </summary>
        /// <param name="x">The value to get the log of.</param>
        /// <returns>The log of x.</returns>
        public static double Log9(double x)
        {
            return Math.Log(x, 9);
        }

        /// <summary>
        /// The log base 10.
        /// </summary>
        /// <param name="x">The value to get the log of.</param>
        /// <returns>The log of x.</returns>
        public static double Log10(double x)
        {
            // Math.Log10 is used directly instead of Math.Log(x, 10), which avoids the extra
            // division of two natural logs.
            return Math.Log10(x);
        }

        /// <summary>
        /// The natural logarithm for a number object.
        /// </summary>
        /// <param name="x">The value to get the log of.</param>
        /// <returns>The ln of x.</returns>
        public static Number Ln(Number x)
        {
            return (Number)Math.Log(x, Math.E);
        }

        /// <summary>
        /// The log base 2 for a number object.
        /// </summary>
        /// <param name="x">The value to get the log of.</param>
        /// <returns>The log of x.</returns>
        public static Number Log2(Number x)
        {
            return (Number)Math.Log(x, 2);
        }

        /// <summary>
        /// The log base 3 for a number object.
        /// </summary>
        /// <param name="x">The value to get the log of.</param>
        /// <returns>The log of x.</returns>
        public static Number Log3(Number x)
        {
            return (Number)Math.Log(x, 3);
        }

        /// <summary>
        /// The log base 4 for a number object.
        /// </summary>
        /// <param name="x">The value to get the log of.</param>
        /// <returns>The log of x.</returns>
        public static Number Log4(Number x)
        {
            return (Number)Math.Log(x, 4);
        }

        /// <summary>
        /// The log base 5 for a number object.
        /// </summary>
        /// <param name="x">The value to get the log of.</param>
        /// <returns>The log of x.</returns>
        public static Number Log5(Number x)
        {
            return (Number)Math.Log(x, 5);
        }

        /// <summary>
        /// The log base 6 for a number object.
        /// </summary>
        /// <param name="x">The value to get the log of.</param>
        /// <returns>The log of x.</returns>
        public static Number Log6(Number x)
        {
            return (Number)Math.Log(x, 6);
        }

        /// <summary>
        /// The log base 7 for a number object.
        /// </summary>
        /// <param name="x">The value to get the log of.</param>
        /// <returns>The log of x.</returns>
        public static Number Log7(Number x)
        {
            return (Number)Math.Log(x, 7);
        }

        /// <summary>
        /// The log base 8 for a number object.
        /// </summary>
        /// <param name="x">The value to get the log of.</param>
        /// <returns>The log of x.</returns>
        public static Number Log8(Number x)
        {
            return (Number)Math.Log(x, 8);
        }

        /// <summary>
        /// The log base 9 for a number object.
        /// </summary>
        /// <param name="x">The value to get the log of.</param>
        /// <returns>The log of x.</returns>
        public static Number Log9(Number x)
        {
            return (Number)Math.Log(x, 9);
        }

        /// <summary>
        /// The log base 10 for a number object.
        /// </summary>
        /// <param name="x">The value to get the log of.</param>
        /// <returns>The log of x.</returns>
        public static Number Log10(Number x)
        {
            return (Number)Math.Log10(x);
        }

        /// <summary>
        /// The log of a in base b.
        /// </summary>
        /// <param name="a">The value to get the log of.</param>
        /// <param name="b">The base.</param>
        /// <returns>The log of a in base b.</returns>
        public static double LogX(double a, double b)
        {
            return Math.Log(a, b);
        }


        public static Number LogX(Number a, Number b)
        {
            // Argument order is value first and base second, so LogX(100, 10) is 2.
            return (Number)Math.Log(a, b);
        }
    }
}
