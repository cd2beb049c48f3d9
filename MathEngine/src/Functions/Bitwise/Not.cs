/*
 * Computes the bitwise complement of one value; Process forwards its Number argument to the Number
 * overload.
 */
using MathEngine.DataTypes;

namespace MathEngine.Functions.Bitwise
{
    /// <summary>
    /// Performs a bitwise NOT operation (~).
    /// </summary>
    /// <remarks>
    ///     ~ 13 = -14 -> 13 = -14<br/>
    ///     NOT (~)<br/>
    ///     idx  ->  3210 ->  1101 = 13<br/>
    ///             ~ 13 = -14
    /// </remarks>
    [System.Serializable]
    public class Not : Function, INumberUnaryFunction
    {
        public Not() : base(4, ParamAmount.One, ReturnType.Unknown, FunctionName.Unknown) { }

        public Number Process(Number a)
        {
            return Proc(a);
        }

        /// <summary>
        /// In two's complement ~a equals -a - 1, so 13 gives -14 and -1 gives 0. The double and
        /// Number overloads truncate to int first.
        /// </summary>
        public static int Proc(int a)
        {
            return ~a;
        }
        public static double Proc(double a)
        {
            return ~(int)a;
        }
        public static Number Proc(Number a)
        {
            return ~(int)(double)a;
        }
    }
}
