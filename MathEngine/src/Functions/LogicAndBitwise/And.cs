/*
 * Combines two operands with AND. The bool overloads use logical &&, while the int, double and
 * Number overloads apply bitwise & to 32-bit integers.
 */
using System;
using MathEngine.DataTypes;

namespace MathEngine.Functions.LogicAndBitwise
{
    [Serializable]
    public class And : Function, IBoolBinaryFunction, INumberOnlyBinaryFunction
    {
        public And() : base(11, ParamAmount.Binary, ReturnType.Unknown, FunctionName.Unknown)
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
            return a && b;
        }

        public static int Proc(int a, int b)
        {
            return a & b;
        }

        public static double Proc(double a, double b)
        {
            // Casting to int truncates toward zero, so 5.9 and 3 become 5 & 3 = 1, returned as a
            // double.
            return (int)a & (int)b;
        }

        public static Number Proc(Number a, Number b)
        {
            // Number values pass through double to int and back, so fractional parts are dropped
            // the same way.
            return (Number)(double)((int)(double)a & (int)(double)b);
        }
    }
}
