using MathEngine.DataTypes;
using MathEngine.UnitModule;
using System;

namespace MathEngine.Functions
{
    /// <summary>
    /// The sqrt function container.
    /// </summary>
    [Serializable]
    public class Root2 : Function, INumberUnaryFunction, IPercentUnaryFunction, IQunitUnaryFunction
    {
        public Root2() : base(1, ParamAmount.MONAD, ReturnType.NUMBER, FunctionName.FROM_OF)
        { }


        public Number Process(Number a)
        {
            return Proc(a);
        }

        public Percent Process(Percent a)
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
        /// <param name="a">Value to get the sqrt of.</param>
        /// <returns>Result of the operation.</returns>
        public static double Proc(double a)
        {
            return Math.Sqrt(a);
        }

        /// <summary>
        /// Number version.
        /// </summary>
        /// <param name="a">Value to get the sqrt of.</param>
        /// <returns>Result of the operation.</returns>
        public static Number Proc(Number a)
        {
            return (Number)Math.Sqrt(a);
        }

        public static Percent Proc(Percent a)
        {
            // The root is taken of the fraction value, so 16% becomes 40%, the root of 0.16.
            return new Percent(Math.Sqrt(a.PercentNumber / 100) * 100);
        }

        public static Qunit Proc(Qunit a)
        {
            // The root is taken of the magnitude only; the unit is not raised to the power 1/2.
            return new Qunit((Number)Math.Sqrt(a.Value), a.Unit);
        }
    }
}
