/*
 * Less-or-equal test for double, Number and Qunit pairs, with each instance Process forwarding to
 * the matching static Proc.
 */
using System;
using MathEngine.DataTypes;

namespace MathEngine.Functions.Relational
{
    [Serializable]
    public class LesserThanOrEqual : Function, INumberBoolBinaryFunction, IQunitBoolBinaryFunction
    {
        public LesserThanOrEqual() : base(9, ParamAmount.Binary, ReturnType.Unknown, FunctionName.Unknown)
        {

        }

        public bool Process(Number a, Number b)
        {
            return Proc(a, b);
        }

        public bool Process(Qunit a, Qunit b)
        {
            return Proc(a, b);
        }

        public static bool Proc(double a, double b)
        {
            return a <= b;
        }

        public static bool Proc(Number a, Number b)
        {
            // Numbers are compared as doubles, so equal doubles pass the test, and NaN on either
            // side gives false.
            return (double)a <= (double)b;
        }

        public static bool Proc(Qunit a, Qunit b)
        {
            // Qunit's own <= operator decides.
            return a <= b;
        }
    }
}
