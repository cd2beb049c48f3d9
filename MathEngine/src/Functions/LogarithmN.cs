using MathEngine.DataTypes;
using MathEngine.Functions;
using System;

namespace MathEngine.Functions
{
    /// <summary>
    /// The Ln Function.
    /// </summary>
    [Serializable]
    public class LogarithmN : Function, INumberUnaryFunction, IQunitUnaryFunction
    {
        public LogarithmN() : base(1, ParamAmount.MONAD, ReturnType.NUMBER, FunctionName.FROM_OF)
        { }

        public Number Process(Number a)
        {
            return Proc(a);
        }

        public Qunit Process(Qunit a)
        {
            return Proc(a);
        }
        /// <summary>
        /// Double version.
        /// </summary>
        /// <param name="a">Value to take the log of.</param>
        /// <returns>Log of value.</returns>
        public static double Proc(double a)
        {
            return Logarithm.Ln(a);
        }
        /// <summary>
        /// Number version.
        /// </summary>
        /// <param name="a">Value to take the log of.</param>
        /// <returns>Log of value.</returns>
        public static Number Proc(Number a)
        {
            return Logarithm.Ln(a);
        }

        public static Qunit Proc(Qunit a)
        {
            // The log is taken of the magnitude only; the unit is kept as is.
            return new Qunit(Logarithm.Ln(a.Value), a.Unit);
        }
    }
}
