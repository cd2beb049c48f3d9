/*
 * Adds pairs of engine values (numbers, percents, unit quantities and 2D or 3D vectors) and a few
 * raw double combinations. Each instance Process overload forwards to the static Proc overload
 * with the same parameter types. Each Proc applies the + operator of its operand types, so the
 * actual addition rules sit with those types. The static Proc set can be called without an
 * instance, and its double overloads have no Process counterpart.
 */
using System;
using MathEngine.DataTypes;
using MathEngine.UnitModule;
using MathEngine.CustomExceptions;
namespace MathEngine.Functions
{
    [Serializable]
    public class Add : Function, INumberBinaryFunction,
        IPercentBinaryFunction2, IQunitBinaryFunction, IVector2DBinaryFunction, IVector3DBinaryFunction
    {
        /// <summary>
        /// Passes 7 in the slot that Negate and IsWhatPercentOf name precedence, the same value
        /// Subtract and Off pass; ReturnType.SameAsInput marks the result type as following the
        /// inputs.
        /// </summary>
        public Add() : base(7, ParamAmount.Two, ReturnType.SameAsInput, FunctionName.Add)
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

        /// <summary>
        /// The result type follows the unit-bearing operand: a Number plus a Qunit yields a Qunit,
        /// as do the Qunit-first overloads below.
        /// </summary>
        public Qunit Process(Number a, Qunit b)
        {
            return Proc(a, b);
        }

        public Number Process(Percent a, Number b)
        {
            return Proc(a, b);
        }

        public Percent Process(Percent a, Percent b)
        {
            return Proc(a, b);
        }

        public Qunit Process(Qunit a, Number b)
        {
            return Proc(a, b);
        }

        public Qunit Process(Qunit a, Percent b)
        {
            return Proc(a, b);
        }

        public Qunit Process(Qunit a, Qunit b)
        {
            return Proc(a, b);
        }
        /// <summary>
        /// Vectors accept only a Percent or a vector of the same dimension on the right; no Number
        /// overload exists for them here.
        /// </summary>
        public Vector2D Process(Vector2D a, Percent b)
        {
            return Proc(a, b);
        }

        public Vector2D Process(Vector2D a, Vector2D b)
        {
            return Proc(a, b);
        }

        public Vector3D Process(Vector3D a, Percent b)
        {
            return Proc(a, b);
        }

        public Vector3D Process(Vector3D a, Vector3D b)
        {
            return Proc(a, b);
        }

        public static Number Proc(Number a, Number b)
        {
            return a + b;
        }

        public static Number Proc(Number a, Percent b)
        {
            return a + b;
        }

        public static Number Proc(Percent a, Number b)
        {
            return a + b;
        }

        public static Percent Proc(Percent a, Percent b)
        {
            return a + b;
        }

        public static Qunit Proc(Number a, Qunit b)
        {
            return a + b;
        }

        public static Qunit Proc(Qunit a, Number b)
        {
            return a + b;
        }

        public static Qunit Proc(Qunit a, Percent b)
        {
            return a + b;
        }

        public static Qunit Proc(Qunit a, Qunit b)
        {
            return a + b;
        }

        public static Vector2D Proc(Vector2D a, Percent b)
        {
            return a + b;
        }

        public static Vector2D Proc(Vector2D a, Vector2D b)
        {
            return a + b;
        }

        public static Vector3D Proc(Vector3D a, Percent b)
        {
            return a + b;
        }

        public static Vector3D Proc(Vector3D a, Vector3D b)
        {
            return a + b;
        }
        public static double Proc(double a, double b)
        {
            return a + b;
        }

        /// <summary>
        /// The double is converted to Number so the Number-plus-Percent operator applies, and the
        /// sum is converted back; the reversed overload below adds Percent and double directly,
        /// without this round trip.
        /// </summary>
        public static double Proc(double a, Percent b)
        {
            return (double)((Number)a + b);
        }

        public static double Proc(Percent a, double b)
        {
            return a + b;
        }

        public static Qunit Proc(double a, Qunit b)
        {
            return a + b;
        }

        public static Qunit Proc(Qunit a, double b)
        {
            return a + b;
        }
    }
}
