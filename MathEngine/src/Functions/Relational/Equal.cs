/*
 * Equality test for double, Number, bool and Qunit pairs; the Process overloads for the three
 * interfaces forward to the matching static Proc.
 */
using System;
using MathEngine.DataTypes;

namespace MathEngine.Functions.Relational
{
    [Serializable]
    public class Equal : Function, INumberBoolBinaryFunction, IBoolBinaryFunction, IQunitBoolBinaryFunction
    {
        public Equal() : base(10, ParamAmount.Binary, ReturnType.Unknown, FunctionName.Unknown)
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
            // Plain double ==, so NaN never equals anything, itself included, and 0.0 equals -0.0.
            return a == b;
        }

        public static bool Proc(Number a, Number b)
        {
            // Number equality compares DecimalValue, whereas GreaterThan and the other ordering
            // classes compare (double) casts.
            return a.DecimalValue == b.DecimalValue;
        }

        public static bool Proc(bool a, bool b)
        {
            return a == b;
        }

        public static bool Proc(Qunit a, Qunit b)
        {
            // Qunit equality is decided by Qunit's own == operator.
            return a == b;
        }
    }
}
