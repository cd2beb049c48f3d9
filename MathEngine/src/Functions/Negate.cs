/*
 * Flips the sign of a single value (a double, Number, Percent, Qunit or 2D or 3D vector) by
 * applying the unary minus of its type. Each instance Process forwards to the static Proc of the
 * same type, and the double overload has no Process counterpart.
 */
using System;
using MathEngine.DataTypes;
using MathEngine.UnitModule;
using MathEngine.CustomExceptions;
namespace MathEngine.Functions
{
    [Serializable]
    public class Negate : Function, INumberUnaryFunction, IPercentUnaryFunction, IQunitUnaryFunction,
        IVector2DUnaryFunction, IVector3DUnaryFunction
    {
        /// <summary>
        /// Takes one operand and a default precedence of 4, which callers may override;
        /// ReturnType.Unknown is passed while each overload returns the type it receives.
        /// </summary>
        public Negate(int precedence = 4) : base(precedence, ParamAmount.One, ReturnType.Unknown, FunctionName.None)
        {

        }

        public Number Process(Number a)
        {
            return Proc(a);
        }

        public Percent Process(Percent a)
        {
            return Proc(a);
        }

        public Qunit Process(Qunit a)
        {
            return Proc(a);
        }

        public Vector2D Process(Vector2D a)
        {
            return Proc(a);
        }

        public Vector3D Process(Vector3D a)
        {
            return Proc(a);
        }

        public static double Proc(double a)
        {
            return -a;
        }

        public static Number Proc(Number a)
        {
            return -a;
        }

        public static Percent Proc(Percent a)
        {
            return -a;
        }

        public static Qunit Proc(Qunit a)
        {
            return -a;
        }

        public static Vector2D Proc(Vector2D a)
        {
            return -a;
        }

        public static Vector3D Proc(Vector3D a)
        {
            return -a;
        }
    }
}
