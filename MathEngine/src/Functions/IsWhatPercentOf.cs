/*
 * Expresses a as a percentage of b, a / b times 100, for numbers, percents, unit quantities and
 * raw doubles, with each Process forwarding to its matching static Proc.
 */
using System;
using MathEngine.DataTypes;
using MathEngine.UnitModule;
using MathEngine.CustomExceptions;
namespace MathEngine.Functions
{
    [Serializable]
    public class IsWhatPercentOf : Function, IPercentReturnType
    {
        public IsWhatPercentOf(int precedence = 1) : base(precedence, ParamAmount.Two, ReturnType.Unknown, FunctionName.None)
        {

        }

        public Percent Process(Number a, Number b)
        {
            return Proc(a, b);
        }

        public Percent Process(Percent a, Percent b)
        {
            return Proc(a, b);
        }

        public Percent Process(Qunit a, Qunit b)
        {
            return Proc(a, b);
        }
        /// <summary>
        /// For a = 25 and b = 200 this yields 25 / 200 * 100 = 12.5; b = 0 gives infinity or NaN
        /// under double division.
        /// </summary>
        public static Percent Proc(double a, double b)
        {
            return new Percent(a / b * 100);
        }
        public static Percent Proc(Number a, Number b)
        {
            return new Percent((double)((a / b) * (Number)100d));
        }

        public static Percent Proc(Percent a, Percent b)
        {
            return new Percent((a / b) * 100);
        }

        public static Percent Proc(Qunit a, Qunit b)
        {
            return new Percent((double)(((a / b).Value) * (Number)100d));
        }
    }
}
