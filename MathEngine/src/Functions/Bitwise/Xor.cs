/*
 * Computes bitwise exclusive OR for int, double and Number inputs; Process forwards its Number
 * arguments to the Number overload.
 */
using MathEngine.DataTypes;

namespace MathEngine.Functions.Bitwise
{
    /// <summary>
    /// Performs a bitwise XOR operation (^).
    /// </summary>
    /// <remarks>
    ///     a ^ b = 4 -> 13 ^ 9 = 4<br/>
    ///     idx  ->  3210 ->  1101 = 13<br/>
    ///     ^      XOR<br/>
    ///     idx  ->  3210 ->  1001 = 9
    /// </remarks>
    [System.Serializable]
    public class Xor : Function, INumberOnlyBinaryFunction
    {
        public Xor() : base(12, ParamAmount.Two, ReturnType.Unknown, FunctionName.Unknown) { }

        public Number Process(Number a, Number b)
        {
            return Proc(a, b);
        }

        public static int Proc(int a, int b)
        {
            return a ^ b;
        }
        /// <summary>
        /// Each operand is truncated to int first, so 13.4 ^ 9.8 becomes 1101 ^ 1001 = 0100 = 4.
        /// Bits that are equal in both operands cancel to zero.
        /// </summary>
        public static double Proc(double a, double b)
        {
            return (int)a ^ (int)b;
        }
        public static Number Proc(Number a, Number b)
        {
            return (int)(double)a ^ (int)(double)b;
        }
    }
}
