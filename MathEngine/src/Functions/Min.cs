/*
 * Picks the smaller of two values for int, double, Number and Qunit pairs, and the smallest
 * element of a double or int array. The Process overloads that mix Percent, Number and Qunit throw
 * InvalidMathException, so same-type pairs are the only ones that return a value.
 */
using System;
using System.Linq;
using MathEngine.CustomExceptions;
using MathEngine.DataTypes;

namespace MathEngine.Functions
{
    [Serializable]
    public class Min : Function, INumberBinaryFunction
    {
        public Min() : base(ParamAmount.Binary)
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
            // Relies on Qunit's < operator; when it reports false, including for equal values, b
            // is returned.
            if (a < b)
            {
                return a;
            }
            return b;
        }

        public static int Proc(int a, int b)
        {
            if (a < b)
            {
                return a;
            }
            return b;
        }

        public static double Proc(double a, double b)
        {
            // Ties and NaN fall through to b: Proc(NaN, 1) gives 1, and Proc(1, NaN) gives NaN.
            if (a < b)
            {
                return a;
            }
            return b;
        }

        public static Number Proc(Number a, Number b)
        {
            // The comparison casts to double, yet the chosen operand itself is returned.
            if ((double)a < (double)b)
            {
                return a;
            }
            return b;
        }

        public static Qunit Proc(Qunit a, Qunit b)
        {
            if (a < b)
            {
                return a;
            }
            return b;
        }

        public static double Proc(double[] x)
        {
            // LINQ Min throws InvalidOperationException on an empty array; the int overload below
            // widens its result to double.
            return x.Min();
        }

        public static double Proc(int[] x)
        {
            return x.Min();
        }
    }
}
