/*
 * Implements a of b, scaling the right operand by the left, for numbers, percents and unit
 * quantities, with each Process forwarding to the static Proc of the same types. A Percent on the
 * left is either multiplied directly or first read through NonPercentValue, depending on the right
 * operand, and a Number of a Percent is rejected.
 */
using System;
using MathEngine.DataTypes;
using MathEngine.UnitModule;
using MathEngine.CustomExceptions;
namespace MathEngine.Functions
{
    [Serializable]
    public class Of : Function,
        INumberBinaryFunction, IPercentBinaryFunction
    {
        public Of() : base(6, ParamAmount.Two, ReturnType.Unknown, FunctionName.None)
        {

        }

        public Number Process(Number a, Number b)
        {
            return Proc(a, b);
        }

        public Number Process(Number a, Percent b)
        {
            return Proc(a, b);
        }

        public Qunit Process(Number a, Qunit b)
        {
            return Proc(a, b);
        }

        public Number Process(Percent a, Number b)
        {
            return Proc(a, b);
        }

        /// <summary>
        /// The Percent product from Proc is converted to double through Percent's explicit
        /// conversion, so this overload returns a plain double rather than a Percent.
        /// </summary>
        public double Process(Percent a, Percent b)
        {
            return (double)Proc(a, b);
        }

        public Qunit Process(Percent a, Qunit b)
        {
            return Proc(a, b);
        }

        public static Number Proc(Number a, Number b)
        {
            return a * b;
        }

        /// <summary>
        /// Always throws, so Process(Number, Percent) never returns a value.
        /// </summary>
        public static Number Proc(Number a, Percent b)
        {
            throw new InvalidMathException("Number Of Percent is invalid.");
        }

        public static Qunit Proc(Number a, Qunit b)
        {
            return a * b;
        }

        public static Number Proc(Percent a, Number b)
        {
            return (Number)a.NonPercentValue * b;
        }

        public static Percent Proc(Percent a, Percent b)
        {
            return a * b;
        }

        public static Qunit Proc(Percent a, Qunit b)
        {
            return a * b;
        }

        public static double Proc(double a, double b)
        {
            return a * b;
        }

        public static Qunit Proc(double a, Qunit b)
        {
            return a * b;
        }

        public static double Proc(Percent a, double b)
        {
            return a.NonPercentValue * b;
        }
    }
}
