/*
 * Computes NAND for bool operands and the bitwise complement of AND for integer-converted numbers.
 * The Number overload switches to a 0/1 truth-value result when UseBitwiseAsLogic is set.
 */
using System;
using MathEngine.DataTypes;

namespace MathEngine.Functions.LogicAndBitwise
{
    [Serializable]
    public class Nand : Function, IBoolBinaryFunction, INumberOnlyBinaryFunction
    {
        public Nand() : base(11, ParamAmount.Binary, ReturnType.Unknown, FunctionName.Unknown)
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
            return !(a && b);
        }

        public static int Proc(int a, int b)
        {
            // The complement flips every bit, including the sign, so 6 and 3 give ~2 = -3, and any
            // pair of nonnegative inputs gives a negative result.
            return ~(a & b);
        }

        public static double Proc(double a, double b)
        {
            return ~((int)a & (int)b);
        }

        public static Number Proc(Number a, Number b)
        {
            if (UseBitwiseAsLogic)
            {
                return Proc_BitwiseLogic(a, b);
            }
            // Outside the logic mode, operands are truncated through double to int before the
            // bitwise step, as in the int overload.
            return (Number)(double)~((int)(double)a & (int)(double)b);
        }

        public static Number Proc_BitwiseLogic(Number a, Number b)
        {
            // Yields 0 only when both operands are nonzero (true), e.g. 2 and 2; 2 and 0 gives 1.
            return (Number)(((int)(double)a != 0 && (int)(double)b != 0) ? 0d : 1d);
        }
    }
}
