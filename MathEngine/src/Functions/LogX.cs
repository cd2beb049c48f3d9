/*
 * Computes the logarithm of the first operand in the base given by the second, through
 * Logarithm.LogX and Math.Log(a, b), so 8 and 2 give 3. A quantity keeps its first operand's unit,
 * and any pairing with a Percent or a Qunit base throws NotSupportedException.
 */
using MathEngine.DataTypes;
using MathEngine.Tokens.LiteralTokens;
using System;

namespace MathEngine.Functions
{
    /// <summary>
    /// Computes logx(x, y)
    /// </summary>
    [Serializable]
    public class LogX : Function, INumberBinaryFunction, IQunitBinaryFunction
    {
        /// <summary>
        /// Registers as a two-input function, keeping the base class's default precedence of 1.
        /// </summary>
        public LogX() : base(paramType: ParamAmount.Double) { }
        // NUMBER
        /// <summary>
        /// x=<paramref name="a"/>, integer, whole number
        /// y=<paramref name="b"/>, double
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        public Number Process(Number a, Number b)
        {
            return (Number)Proc(a,b);
        }
        // QUNIT
        public Qunit Process(Qunit a, Number b)
        {
            return Proc(a, b);
        }

        // PROCEDURES
        public static double Proc(double a, double b)
        {
            return Logarithm.LogX(a, b);
        }
        public static Qunit Proc(Qunit a, Number b)
        {
            // Only the value is logged and the unit is carried over unchanged, so 8 m in base 2
            // gives 3 m.
            return new Qunit(Logarithm.LogX(a.Value, b), a.Unit);
        }

        // NOT SUPPORTED
        public Number Process(Number a, Percent b)
        {
            throw new NotSupportedException();
        }
        public Qunit Process(Number a, Qunit b)
        {
            throw new NotSupportedException();
        }
        public Qunit Process(Qunit a, Percent b)
        {
            throw new NotSupportedException();
        }
        public Qunit Process(Qunit a, Qunit b)
        {
            throw new NotSupportedException();
        }
    }
}
