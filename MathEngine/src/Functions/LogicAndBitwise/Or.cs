/*
 * Combines two operands with OR. The bool overloads use logical ||, while the int, double and
 * Number overloads apply bitwise | after truncating to int.
 */
using System;
using MathEngine.DataTypes;

namespace MathEngine.Functions.LogicAndBitwise
{
    [Serializable]
    public class Or : Function, IBoolBinaryFunction, INumberOnlyBinaryFunction
    {
        public Or() : base(13, ParamAmount.Binary, ReturnType.Unknown, FunctionName.Unknown)
        {

        }

        public bool Process(bool a, bool b)
        {
            return Proc(a, b);
        }

        public Number Process(Number a, Number b)
        {
            return Proc(a, b);
        }

        public static bool Proc(bool a, bool b)
        {
            return a || b;
        }

        public static int Proc(int a, int b)
        {
            return a | b;
        }

        public static double Proc(double a, double b)
        {
            // Example: 6.8 and 1 truncate to 6 | 1 = 7, returned as a double.
            return (int)a | (int)b;
        }

        public static Number Proc(Number a, Number b)
        {
            // The Number goes through double to int, so fractional parts are dropped before the
            // OR; there is no UseBitwiseAsLogic branch here.
            return (Number)(double)((int)(double)a | (int)(double)b);
        }
    }
}
