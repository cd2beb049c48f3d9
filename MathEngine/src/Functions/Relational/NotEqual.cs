/*
 * Inequality test for double, Number, bool and Qunit pairs, each computed as the negation of the
 * matching equality check; the Process overloads forward to Proc.
 */
using System;
using MathEngine.DataTypes;

namespace MathEngine.Functions.Relational
{
    [Serializable]
    public class NotEqual : Function, INumberBoolBinaryFunction, IBoolBinaryFunction, IQunitBoolBinaryFunction
    {
        public NotEqual() : base(10, ParamAmount.Binary, ReturnType.Unknown, FunctionName.Unknown)
        {

        }

        public bool Process(Number a, Number b)
        {
            return Proc(a, b);
        }

        public bool Process(bool a, bool b)
        {
            return Proc(a, b);
        }

        public bool Process(Qunit a, Qunit b)
        {
            return Proc(a, b);
        }

        public static bool Proc(double a, double b)
        {
            // Negating == means NaN compared with anything, itself included, gives true.
            return !(a == b);
        }

        public static bool Proc(Number a, Number b)
        {
            // As in Equal, Number inequality uses DecimalValue rather than the double conversion
            // the ordering classes use.
            return !(a.DecimalValue == b.DecimalValue);
        }

        /// <summary>
        /// Reached from Process(bool, bool); as an instance method, it needs an object to be
        /// called.
        /// </summary>
        public bool Proc(bool a, bool b)
        {
            return !(a == b);
        }

        public static bool Proc(Qunit a, Qunit b)
        {
            // Qunit's own != operator decides.
            return a != b;
        }
    }
}
