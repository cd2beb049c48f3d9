using MathEngine.DataTypes;
using System;

namespace MathEngine.Functions
{
    /// <summary>
    /// The fourth root function container.
    /// </summary>
    [Serializable]
    public class Root4 : Function, INumberUnaryFunction, IQunitUnaryFunction
    {
        
        public Root4() : base(1, ParamAmount.MONAD, ReturnType.NUMBER, FunctionName.FROM_OF)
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
        /// <param name="a">Value to get fourth root of.</param>
        /// <returns>Result of root operation.</returns>
        public static double Proc(double a)
        {
            return Root.Proc(a, 4);
        }
        /// <summary>
        /// Number version.
        /// </summary>
        /// <param name="a">Value to get fourth root of.</param>
        /// <returns>Result of root operation.</returns>
        public static Number Proc(Number a)
        {
            return Root.Proc(a, 4);
        }

        public static Percent Proc(Percent a)
        {
            // The root is taken of the fraction value, so 0.16% becomes 20%.
            return new Percent(Root.Proc(a.PercentNumber / 100, 4) * 100);
        }

        public static Qunit Proc(Qunit a)
        {
            // Even degree, so a negative magnitude yields NaN; the unit is kept as is.
            return new Qunit(Root.Proc(a.Value, 4), a.Unit);
        }
    }
}
