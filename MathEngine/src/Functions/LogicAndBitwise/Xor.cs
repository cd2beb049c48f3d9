/*
 * Exclusive OR for bool operands and integer-converted numeric operands. bool uses ^ as a logical
 * XOR, and numbers apply bitwise ^ to values truncated to int.
 */
using System;
using MathEngine.DataTypes;

namespace MathEngine.Functions.LogicAndBitwise
{
    [Serializable]
    public class Xor : Function, IBoolBinaryFunction, INumberOnlyBinaryFunction
    {
        public Xor() : base(12, ParamAmount.Binary, ReturnType.Unknown, FunctionName.Unknown)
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
            return a ^ b;
        }

        public static int Proc(int a, int b)
        {
            return a ^ b;
        }

        public static double Proc(double a, double b)
        {
            // Example: 5 ^ 3 = 6, since only the bits set in exactly one operand survive; 5.5 and
            // 3.9 truncate to the same pair and give the same result.
            return (int)a ^ (int)b;
        }

        public static Number Proc(Number a, Number b)
        {
            // The Number is converted through double to int, and the integer XOR is converted back
            // to Number.
            return (Number)(double)((int)(double)a ^ (int)(double)b);
        }
    }
}
