/*
 * Computes bitwise OR for int, double and Number inputs; Process forwards to the Number overload.
 */
using MathEngine.DataTypes;

namespace MathEngine.Functions.Bitwise
{
    /// <summary>
    /// Performs a bitwise OR operation (|).
    /// </summary>
    /// <remarks>
    ///     a | b = 13 -> 13 | 9 = 13<br/>
    ///     idx  ->  8421 ->  1101 = 13<br/>
    ///     |   OR<br/>
    ///     idx  ->  8421 ->  1001 = 9
    /// </remarks>
    [System.Serializable]
    public class Or : Function, INumberOnlyBinaryFunction
    {
        public Or() : base(13, ParamAmount.Two, ReturnType.Unknown, FunctionName.Unknown) { }

        public Number Process(Number a, Number b)
        {
            return Proc(a, b);
        }

        public static int Proc(int a, int b)
        {
            return a | b;
        }
        /// <summary>
        /// Both operands are truncated toward zero to int before the OR, so 13.9 | 9.5 works on 13
        /// | 9 = 1101 = 13. The int result is then widened back to double.
        /// </summary>
        public static double Proc(double a, double b)
        {
            return (int)a | (int)b;
        }
        public static Number Proc(Number a, Number b)
        {
            return (int)(double)a | (int)(double)b;
        }
    }
}
