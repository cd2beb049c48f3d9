using MathEngine.DataTypes;

namespace MathEngine.Functions.Bitwise
{
    /// <summary>
    /// Performs a bitwise Shift Right (>>).
    /// </summary>
    /// <remarks>
    ///     Number >>  2 = -5<br/>
    ///     >>     SHR       -> bits moved rightward are discarded and copies of the sign bit are inserted at the vacated bit positions<br/>
    ///     Number &lt;&lt;  2 = 20
    /// </remarks>
    [System.Serializable]
    public class ShiftRight : Function, INumberOnlyBinaryFunction
    {
        public ShiftRight() : base(8, ParamAmount.Two, ReturnType.Unknown, FunctionName.Unknown) { }

        public Number Process(Number a, Number b)
        {
            return Proc(a, b);
        }

        /// <summary>
        /// This is an arithmetic shift: negative values stay negative, so -20 &gt;&gt; 2 = -5. The
        /// count is masked to five bits, as with &lt;&lt;.
        /// </summary>
        public static int Proc(int a, int b)
        {
            return a >> b;
        }
        public static double Proc(double a, double b)
        {
            return (int)a >> (int)b;
        }
        public static Number Proc(Number a, Number b)
        {
            return (int)(double)a >> (int)(double)b;
        }
    }
}
