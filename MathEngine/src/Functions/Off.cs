/*
 * Implements a off b, taking the portion a of b away from b, so the result is b - a * b. Each
 * Process forwards to the static Proc of the same types. Number-Percent, Number-vector and
 * Percent-Percent combinations throw InvalidMathException. A Percent on the left is read through
 * NonPercentValue before scaling b.
 */
using System;
using MathEngine.DataTypes;
using MathEngine.UnitModule;
using MathEngine.CustomExceptions;
namespace MathEngine.Functions
{
    [Serializable]
    public class Off : Function,
        INumberBinaryFunction, IPercentBinaryFunction
    {
        /// <summary>
        /// Passes 7, the value Add and Subtract use, in the slot Negate and IsWhatPercentOf name
        /// precedence.
        /// </summary>
        public Off() : base(7, ParamAmount.Two, ReturnType.Unknown, FunctionName.None)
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

        public Vector2D Process(Number a, Vector2D b)
        {
            return Proc(a, b);
        }

        public Vector3D Process(Number a, Vector3D b)
        {
            return Proc(a, b);
        }

        public Number Process(Percent a, Number b)
        {
            return Proc(a, b);
        }

        /// <summary>
        /// Proc(Percent, Percent) always throws, so the double conversion here is never reached.
        /// </summary>
        public double Process(Percent a, Percent b)
        {
            return (double)Proc(a, b);
        }

        public Qunit Process(Percent a, Qunit b)
        {
            return Proc(a, b);
        }

        /// <summary>
        /// With plain arithmetic, a = 0.25 and b = 80 gives 80 - 20 = 60; a = 0 leaves b as it is
        /// and a = 1 gives zero.
        /// </summary>
        public static Number Proc(Number a, Number b)
        {
            return b - a * b;
        }

        public static Number Proc(Number a, Percent b)
        {
            throw new InvalidMathException("Number Off Percent is invalid.");
        }

        public static Qunit Proc(Number a, Qunit b)
        {
            return b - a * b;
        }

        public static Vector2D Proc(Number a, Vector2D b)
        {
            throw new InvalidMathException("Number Off Vector2D is invalid.");
        }

        public static Vector3D Proc(Number a, Vector3D b)
        {
            throw new InvalidMathException("Number Off Vector3D is invalid.");
        }

        public static Number Proc(Percent a, Number b)
        {
            return b - b * (Number)a.NonPercentValue;
        }

        public static Percent Proc(Percent a, Percent b)
        {
            throw new InvalidMathException("Percent Off Percent is invalid.");
        }

        public static Qunit Proc(Percent a, Qunit b)
        {
            return b - b * a.NonPercentValue;
        }
    }
}
