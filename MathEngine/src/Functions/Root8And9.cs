using MathEngine.DataTypes;
using MathEngine.Tokens.LiteralTokens;
using System;

namespace MathEngine.Functions
{
    /// <summary>
    /// (<paramref name="a"/>^(1 / 9))
    /// </summary>
    [Serializable]
    public class Root9 : Function, INumberUnaryFunction, IQunitUnaryFunction
    {
        /// <summary>
        /// Arguments are positional: precedence 1, unary, returns Number, unspecified name.
        /// </summary>
        public Root9() : base(1, ParamAmount.Unary, ReturnType.Number, FunctionName.Unspecified) { }
        public Number Process(Number a)
        {
            return Proc(a);
        }
        /// <summary>
        /// Percent is not part of the interfaces implemented here, so this overload is reached only
        /// by a direct call.
        /// </summary>
        public Percent Process(Percent a)
        {
            return Proc(a);
        }
        public Qunit Process(Qunit a)
        {
            return Proc(a);
        }

        // PROCEDURES
        /// <summary>
        /// (<paramref name="a"/>^(1 / 9))
        /// </summary>
        /// <param name="a"></param>
        /// <returns></returns>
        public static double Proc(double a)
        {
            return Root.Proc(a, 9);
        }
        /// <summary>
        /// (<paramref name="a"/>^(1 / 9))
        /// </summary>
        /// <param name="a"></param>
        /// <returns></returns>
        public static Number Proc(Number a)
        {
            return Root.Proc(a, 9);
        }
        /// <summary>
        /// (<paramref name="a"/>^(1 / 9))
        /// </summary>
        /// <param name="a"></param>
        /// <returns></returns>
        public static Percent Proc(Percent a)
        {
            // The root is taken of the fraction value and wrapped in a new Percent, as in Root7.
            return new Percent(Root.Proc(a.PercentNumber / 100, 9) * 100);
        }
        /// <summary>
        /// (<paramref name="a"/>^(1 / 9))
        /// </summary>
        /// <param name="a"></param>
        /// <returns></returns>
        public static Qunit Proc(Qunit a)
        {
            // Only the magnitude is rooted, so the result keeps the original unit.
            return new Qunit(Root.Proc(a.Value, 9), a.Unit);
        }
    }
    /// <summary>
    /// (<paramref name="a"/>^(1 / 8))
    /// </summary>
    [Serializable]
    public class Root8 : Function, INumberUnaryFunction, IQunitUnaryFunction
    {
        /// <summary>
        /// Same pattern as Root9, with a root of 8.
        /// </summary>
        public Root8() : base(1, ParamAmount.Unary, ReturnType.Number, FunctionName.Unspecified) { }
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

        // PROCEDURES
        /// <summary>
        /// (<paramref name="a"/>^(1 / 8))
        /// </summary>
        /// <param name="a"></param>
        /// <returns></returns>
        public static double Proc(double a)
        {
            return Root.Proc(a, 8);
        }
        /// <summary>
        /// (<paramref name="a"/>^(1 / 8))
        /// </summary>
        /// <param name="a"></param>
        /// <returns></returns>
        public static Number Proc(Number a)
        {
            return Root.Proc(a, 8);
        }
        /// <summary>
        /// (<paramref name="a"/>^(1 / 8))
        /// </summary>
        /// <param name="a"></param>
        /// <returns></returns>
        public static Percent Proc(Percent a)
        {
            // The root is taken of the fraction value, as in Root7.
            return new Percent(Root.Proc(a.PercentNumber / 100, 8) * 100);
        }
        /// <summary>
        /// (<paramref name="a"/>^(1 / 8))
        /// </summary>
        /// <param name="a"></param>
        /// <returns></returns>
        public static Qunit Proc(Qunit a)
        {
            // Only the magnitude is rooted, so the result keeps the original unit.
            return new Qunit(Root.Proc(a.Value, 8), a.Unit);
        }
    }
}
