using System;
using MathEngine.CustomExceptions;
using MathEngine.DataTypes;

namespace MathEngine.Functions
{
    /// <summary>
    /// This class is a new implement that reinforces the concept that percent literals describe "relative".
    /// A relative number needs two descriptions to fully know its meaning, so it depends on what it is of.
    /// </summary>
    [Serializable]
    public class OfWhatIs : Function, IPercentBinaryFunction
    {
        /// <summary>
        /// Percent "of" reasoning inverts the percentage: if a is 25% and b is 10, b is 25% of 10 /
        /// 0.25 = 40.
        /// </summary>
        public OfWhatIs(int precedence = 1) : base(precedence, ParamAmount.DYADIC, ReturnType.NUMBER, FunctionName.FROM_OF)
        { }


        public Number Process(Percent a, Number b)
        {
            return Proc(a, b);
        }

        public double Process(Percent a, Percent b)
        {
            return Proc(a, b);
        }

        public Qunit Process(Percent a, Qunit b)
        {
            return Proc(a, b);
        }

        /// <summary>
        /// Double version. This is how the statement reads out.
        /// </summary>
        /// <param name="a">Percent value</param>
        /// <param name="b">What it is a percentage of.</param>
        public static Double Proc(Percent a, double b)
        {
            // NonPercentValue is the fraction form, so 25% divides by 0.25; a zero percent divides
            // by zero.
            return b / a.NonPercentValue;
        }

        public static Number Proc(Percent a, Number b)
        {
            return b / (Number)a.NonPercentValue;
        }

        public static Double Proc(Percent a, Percent b)
        {
            return b / a.NonPercentValue;
        }

        /// <summary>
        /// Only the magnitude is scaled; the unit of b is carried over unchanged onto the result.
        /// </summary>
        public static Qunit Proc(Percent a, Qunit b)
        {
            return new Qunit((b / a.NonPercentValue).Value, b.Unit);
        }

    }
}
