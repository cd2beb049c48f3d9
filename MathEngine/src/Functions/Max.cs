/*
 * Picks the larger of two values for int, double, Number and Qunit pairs, and the largest element
 * of a double or int array. The Process overloads that mix Percent, Number and Qunit throw
 * InvalidMathException, so only like-typed pairs produce a result.
 */
using System;
using System.Linq;
using MathEngine.CustomExceptions;
using MathEngine.DataTypes;

namespace MathEngine.Functions
{
    [Serializable]
    public class Max : Function, INumberBinaryFunction, IQunitBinaryFunction
    {
        public Max() : base(ParamAmount.Binary)
        {
        }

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

        public Qunit Process(Qunit a, Number b)
        {
            throw new InvalidMathException();
        }

        public Qunit Process(Qunit a, Percent b)
        {
            throw new InvalidMathException();
        }

        public Qunit Process(Qunit a, Qunit b)
        {
            // Uses Qunit's own > operator; when it reports false, including for equal values, b is
            // returned.
            if (a > b)
            {
                return a;
            }
            return b;
        }

        public static int Proc(int a, int b)
        {
            if (a > b)
            {
                return a;
            }
            return b;
        }

        public static double Proc(double a, double b)
        {
            // Ties and NaN both fall through to b: Proc(NaN, 1) returns 1, while Proc(1, NaN)
            // returns NaN.
            if (a > b)
            {
                return a;
            }
            return b;
        }

        public static Number Proc(Number a, Number b)
        {
            // The Number values are compared as doubles, but the chosen operand itself is
            // returned, not a converted double.
            if ((double)a > (double)b)
            {
                return a;
            }
            return b;
        }

        public static Qunit Proc(Qunit a, Qunit b)
        {
            if (a > b)
            {
                return a;
            }
            return b;
        }

        public static double Proc(double[] x)
        {
            // LINQ Max throws InvalidOperationException on an empty array.
            return x.Max();
        }

        public static double Proc(int[] x)
        {
            // The int maximum widens to double on return.
            return x.Max();
        }
    }
}
