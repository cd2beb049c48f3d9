using MathEngine.DataTypes;

namespace MathEngine.Functions.Bitwise
{
    /// <summary>
    /// Performs a bitwise Shift Left operation (&lt;&lt;).
    /// </summary>
    /// <remarks>
    ///     Number &lt;&lt;  2 = 20<br/>
    ///     &lt;&lt;     SHL       -> bits moved leftward are discarded and zeros are inserted at the vacated bit positions<br/>
    ///     Number >>  2 = -5
    /// </remarks>
    [System.Serializable]
    public class ShiftLeft : Function, INumberOnlyBinaryFunction
    {
        public ShiftLeft() : base(8, ParamAmount.Two, ReturnType.Unknown, FunctionName.Unknown) { }

        public Number Process(Number a, Number b)
        {
            return Proc(a, b);
        }

        /// <summary>
        /// Only the low five bits of b are used, so shifting by 32 leaves a unchanged and shifting
        /// by 33 equals shifting by 1. Bits pushed past bit 31 are lost, and the sign can change.
        /// </summary>
        public static int Proc(int a, int b)
        {
            return a << b;
        }
        public static double Proc(double a, double b)
        {
            return (int)a << (int)b;
        }
        public static Number Proc(Number a, Number b)
        {
            return (int)(double)a << (int)(double)b;
        }
    }
}
