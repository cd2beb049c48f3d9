/*
 * Negates a single operand. bool uses !, while int, double and Number take the bitwise complement
 * of the value truncated to int, unless the Number overload is in UseBitwiseAsLogic mode.
 */
using System;
using MathEngine.DataTypes;

namespace MathEngine.Functions.LogicAndBitwise
{
    [Serializable]
    public class Not : Function, IBoolUnaryFunction, INumberUnaryFunction
    {
        public Not() : base(4, ParamAmount.Unary, ReturnType.Unknown, FunctionName.Unknown)
        {

        }

        public bool Process(bool a)
        {
            return Proc(a);
        }

        public Number Process(Number a)
        {
            return Proc(a);
        }

        public static int Proc(int a)
        {
            // The complement equals -a - 1, so 5 gives -6 and 0 gives -1.
            return ~a;
        }

        public static double Proc(double a)
        {
            // A fraction is truncated toward zero first: 2.7 becomes 2, giving -3.
            return ~(int)a;
        }

        public static Number Proc(Number a)
        {
            // In bitwise-as-logic mode a nonzero (true) value maps to 0, and 0 maps to 1.
            if (UseBitwiseAsLogic)
            {
                return Proc_BitwiseLogic(a);
            }
            return (Number)(double)~(int)(double)a;
        }

        public static bool Proc(bool a)
        {
            return !a;
        }

        public static Number Proc_BitwiseLogic(Number a)
        {
            // The test is on the truncated value, so 0.4 becomes 0 and yields 1, while -1.5
            // becomes -1 and yields 0.
            return (Number)((int)(double)a != 0 ? 0d : 1d);
        }
    }
}
