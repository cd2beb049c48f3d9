/*
 * Computes bitwise NOR, the complement of OR, for int, double and Number inputs; Process passes
 * its Number arguments to the Number overload.
 */
using MathEngine.DataTypes;

namespace MathEngine.Functions.Bitwise
{
    /// <summary>
    /// Performs a bitwise NOR operation ~(|).
    /// </summary>
    /// <remarks>
    ///     ~(a | b) = -14 -> ~(13 | 9) = -14<br/>
    ///     idx  ->  3210 ->  1101 = 13<br/>
    ///     ~|     NOR<br/>
    ///     idx  ->  3210 ->  1001 = 9
    /// </remarks>
    [System.Serializable]
    public class Nor : Function, INumberOnlyBinaryFunction
    {
        public Nor() : base(13, ParamAmount.Two, ReturnType.Unknown, FunctionName.Unknown) { }

        public Number Process(Number a, Number b)
        {
            return Proc(a, b);
        }

        public static int Proc(int a, int b)
        {
            return ~(a | b);
        }
        /// <summary>
        /// The int casts drop fractions before the operands are combined. Proc(13.7, 9.2) works on
        /// 13 and 9, so it returns ~1101 = -14.
        /// </summary>
        public static double Proc(double a, double b)
        {
            return ~((int)a | (int)b);
        }
        public static Number Proc(Number a, Number b)
        {
            return ~((int)(double)a | (int)(double)b);
        }
    }
}
