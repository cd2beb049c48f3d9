using MathEngine.DataTypes;
using System;

namespace MathEngine.Functions
{
    /// <summary>
    /// The fifth root function container.
    /// </summary>
    [Serializable]
    public class Root5 : Function, INumberUnaryFunction, IQunitUnaryFunction
    {
        
        public Root5() : base(1, ParamAmount.MONAD, ReturnType.NUMBER, FunctionName.FROM_OF)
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
        /// <param name="a">Value to get fifth root of.</param>
        /// <returns>Result of root operation.</returns>
        public static double Proc(double a)
        {
            return Root.Proc(a, 5);
        }
        /// <summary>
        /// Number version.
        /// </summary>
        /// <param name="a">Value to get fifth root of.</param>
        /// <returns>Result of root operation.</returns>
        public static Number Proc(Number a)
        {
            return Root.Proc(a, 5);
        }

        public static Percent Proc(Percent a)
        {
            // The root is taken of the fraction value, so 0.032% becomes 20%.
            return new Percent(Root.Proc(a.PercentNumber / 100, 5) * 100);
        }

        public static Qunit Proc(Qunit a)
        {
            // Odd degree, so the sign of a negative magnitude is preserved; the unit is kept as
            // is.
            return new Qunit(Root.Proc(a.Value, 5), a.Unit);
        }
    }
}
