using MathEngine.DataTypes;

namespace MathEngine.Functions.Bitwise
{
    /// <summary>
    /// Performs a bitwise Rotate Left operation (&lt;&lt;).
    /// </summary>
    /// <remarks>
    ///     Number &lt;&lt;  2 = 20<br/>
    ///     &lt;&lt;     ROL<br/>
    ///     Number >>  30 = 20
    /// </remarks>
    [System.Serializable]
    public class RotateLeft : Function, INumberOnlyBinaryFunction
    {
        public RotateLeft() : base(8, ParamAmount.Two, ReturnType.Unknown, FunctionName.Unknown) { }

        public Number Process(Number a, Number b)
        {
            return Proc(a, b);
        }

        /// <summary>
        /// C# masks an int shift count to its low five bits, so a &gt;&gt; -b shifts by 32 - b for
        /// b in 1..31. The &gt;&gt; is done on the value as uint, so it is logical and no sign
        /// bits are copied into the result.
        /// </summary>
        public static int Proc(int a, int b)
        {
            return (a << b) | (int)((uint)a >> -b);
        }
        public static double Proc(double a, double b)
        {
            return ((int)a << (int)b) | (int)((uint)(int)a >> (int)-b);
        }
        public static Number Proc(Number a, Number b)
        {
            return ((int)(double)a << (int)(double)b) | (int)((uint)(int)(double)a >> (int)(double)-b);
        }
    }
}
