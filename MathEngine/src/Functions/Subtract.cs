/*
 * Subtracts the right operand from the left across numbers, percents, unit quantities, 2D and 3D
 * vectors and raw doubles, with the same operand combinations as Add. Each instance Process
 * forwards to the static Proc of the same parameter types. Each Proc applies the - operator of its
 * operand types, so the subtraction rules live with those types. The double overloads are
 * reachable only through the static Proc set.
 */
using System;
using MathEngine.DataTypes;
using MathEngine.UnitModule;
using MathEngine.CustomExceptions;
namespace MathEngine.Functions
{
    [Serializable]
    public class Subtract : Function, INumberBinaryFunction,
        IPercentBinaryFunction2, IQunitBinaryFunction, IVector2DBinaryFunction, IVector3DBinaryFunction
    {
        /// <summary>
        /// Shares the value 7 and ReturnType.SameAsInput with Add; FunctionName.Subtract tells it
        /// apart.
        /// </summary>
        public Subtract() : base(7, ParamAmount.Two, ReturnType.SameAsInput, FunctionName.Subtract)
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
        /// Number minus Qunit yields a Qunit; operand order is kept, so the Number stays on the
        /// left of the operator.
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
            return a - b;
        }

        /// <summary>
        /// A Number with a Percent yields a Number in both orders, while two Percents stay a
        /// Percent.
        /// </summary>
        public static Number Proc(Number a, Percent b)
        {
            return a - b;
        }

        public static Number Proc(Percent a, Number b)
        {
            return a - b;
        }

        public static Percent Proc(Percent a, Percent b)
        {
            return a - b;
        }

        public static Qunit Proc(Number a, Qunit b)
        {
            return a - b;
        }

        public static Qunit Proc(Qunit a, Number b)
        {
            return a - b;
        }

        public static Qunit Proc(Qunit a, Percent b)
        {
            return a - b;
        }

        public static Qunit Proc(Qunit a, Qunit b)
        {
            return a - b;
        }

        /// <summary>
        /// Vectors accept only a Percent or a same-dimension vector on the right.
        /// </summary>
        public static Vector2D Proc(Vector2D a, Percent b)
        {
            return a - b;
        }

        public static Vector2D Proc(Vector2D a, Vector2D b)
        {
            return a - b;
        }

        public static Vector3D Proc(Vector3D a, Percent b)
        {
            return a - b;
        }

        public static Vector3D Proc(Vector3D a, Vector3D b)
        {
            return a - b;
        }
        public static double Proc(double a, double b)
        {
            return a - b;
        }

        /// <summary>
        /// The double is converted to Number so the Number-minus-Percent operator applies, then
        /// back to double; the reversed overload subtracts Percent and double directly, without
        /// this round trip.
        /// </summary>
        public static double Proc(double a, Percent b)
        {
            return (double)((Number)a - b);
        }

        public static double Proc(Percent a, double b)
        {
            return a - b;
        }

        public static Qunit Proc(double a, Qunit b)
        {
            return a - b;
        }

        public static Qunit Proc(Qunit a, double b)
        {
            return a - b;
        }
    }
}
