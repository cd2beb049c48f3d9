using MathEngine.DataTypes;

namespace MathEngine.Functions.Bitwise
{
    /// <summary>
    /// Performs a bitwise Rotate Right operation (>>).
    /// </summary>
    /// <remarks>
    ///     Number >>  2 = 20<br/>
    ///     >>     ROR<br/>
    ///     Number &lt;&lt;  30 = 20
    /// </remarks>
    [System.Serializable]
    public class RotateRight : Function, INumberOnlyBinaryFunction
    {
        public RotateRight() : base(8, ParamAmount.Two, ReturnType.Unknown, FunctionName.Unknown) { }

        public Number Process(Number a, Number b)
        {
            return Proc(a, b);
        }

        /// <summary>
        /// Relies on the same five-bit masking of the shift count: a &lt;&lt; -b moves the low b
        /// bits to the top. The right shift works on the unsigned value, so a negative a rotates cleanly.
        /// </summary>
        public static int Proc(int a, int b)
        {
            return (int)((uint)a >> b) | (a << -b);
        }
        public static double Proc(double a, double b)
        {
            return (int)((uint)(int)a >> (int)b) | ((int)a << (int)(-b));
        }
        public static Number Proc(Number a, Number b)
        {
            return (int)((uint)(int)(double)a >> (int)(double)b) | ((int)(double)a << (int)(double)(-b));
        }
    }
}
