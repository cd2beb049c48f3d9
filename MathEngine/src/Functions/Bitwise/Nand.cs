using MathEngine.DataTypes;

namespace MathEngine.Functions.Bitwise
{
    /// <summary>
    /// Performs a bitwise NAND operation ~(&amp;).
    /// </summary>
    /// <remarks>
    ///     ~(a &amp; b) = -10 -> ~(13 &amp; 9) = -10<br/>
    ///     idx  ->  3210 ->  1101 = 13<br/>
    ///     ~&amp;       NAND<br/>
    ///     idx  ->  3210 ->  1001 = 9
    /// </remarks>
    [System.Serializable]
    public class Nand : Function, INumberOnlyBinaryFunction
    {
        public Nand() : base(11, ParamAmount.Two, ReturnType.Unknown, FunctionName.Unknown) { }

        public Number Process(Number a, Number b)
        {
            return Proc(a, b);
        }

        /// <summary>
        /// The result is always the complement of the AND, so two small positive inputs give a
        /// negative result, as in ~(13 &amp; 9) = -10.
        /// </summary>
        public static int Proc(int a, int b)
        {
            return ~(a & b);
        }
        public static double Proc(double a, double b)
        {
            return ~((int)a & (int)b);
        }
        /// <summary>
        /// Number operands go through double and are then truncated to int, so values outside the
        /// int range do not keep their bits.
        /// </summary>
        public static Number Proc(Number a, Number b)
        {
            return ~((int)(double)a & (int)(double)b);
        }
    }
}
