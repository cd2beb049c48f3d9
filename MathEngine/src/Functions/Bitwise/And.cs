using MathEngine.DataTypes;

namespace MathEngine.Functions.Bitwise
{
    /// <summary>
    /// Performs a bitwise AND operation (&amp;).
    /// </summary>
    /// <remarks>
    ///     a &amp; b = 4 -> 13 &amp; 4 = 4<br/>
    ///     idx -> 3210 ->  1101 = 13<br/>
    ///       &amp;      AND<br/>
    ///     idx -> 3210 ->  0100 = 4
    /// </remarks>
    [System.Serializable]
    public class And : Function, INumberOnlyBinaryFunction
    {
        public And() : base(11, ParamAmount.Two, ReturnType.Unknown, FunctionName.Unknown) { }

        public Number Process(Number a, Number b)
        {
            return Proc(a, b);
        }

        /// <summary>
        /// Operands are 32-bit integers; double and Number inputs are truncated toward zero first,
        /// so 13.9 &amp; 4 behaves as 13 &amp; 4 = 4.
        /// </summary>
        public static int Proc(int a, int b)
        {
            return a & b;
        }
        public static double Proc(double a, double b)
        {
            return (int)a & (int)b;
        }
        public static Number Proc(Number a, Number b)
        {
            return (int)(double)a & (int)(double)b;
        }
    }
}
