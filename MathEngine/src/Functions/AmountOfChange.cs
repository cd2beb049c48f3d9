/*
 * Computes the relative change from a to b as a Percent, (b - a) / a scaled by 100, for numbers,
 * percents, unit quantities and raw doubles, with each Process forwarding to its matching static
 * Proc.
 */
using System;
using MathEngine.DataTypes;
using MathEngine.UnitModule;
using MathEngine.CustomExceptions;
namespace MathEngine.Functions
{
    [Serializable]
    public class AmountOfChange : Function, IPercentReturnType
    {
        public AmountOfChange() : base(ParamAmount.Two)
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
        /// For a = 50 and b = 60 this gives (60 - 50) / 50 * 100 = 20; with a = 0 the double
        /// division yields infinity or NaN rather than throwing.
        /// </summary>
        public static Percent Proc(double a, double b)
        {
            return ChangedByInPercent(a, b);
        }
        public static Percent Proc(Number a, Number b)
        {
            return new Percent((double)(((b - a) / a) * (Number)100d));
        }

        public static Percent Proc(Percent a, Percent b)
        {
            // The quotient of two percents holds the bare ratio as its PercentNumber; it is scaled by
            // 100 as in the Number and Qunit paths.
            return new Percent(((b - a) / a).PercentNumber * 100d);
        }

        public static Percent Proc(Qunit a, Qunit b)
        {
            return new Percent((double)((((b - a) / a).Value) * (Number)100d));
        }

        /// <summary>
        /// Same ratio left unscaled and returned as a Number: 50 to 60 gives 0.2.
        /// </summary>
        public static Number ChangedByInDecimal(double a, double b)
        {
            return (Number)((b - a) / a);
        }

        public static Percent ChangedByInPercent(double a, double b)
        {
            return new Percent(((b - a) / a) * 100d);
        }
    }
}
