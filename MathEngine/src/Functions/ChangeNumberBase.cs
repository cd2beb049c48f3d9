/*
 * Rebuilds a Number in a chosen base by passing its double value and an integer base to the Number
 * constructor. The instance Process overloads forward to the static Proc overloads, and a
 * NumberBase is cast to int for that constructor.
 */
using System;
using MathEngine.DataTypes;

namespace MathEngine.Functions
{
    [Serializable]
    public class ChangeNumberBase : Function
    {
        public ChangeNumberBase() : base(14, ParamAmount.Binary, ReturnType.Number, FunctionName.Undefined)
        {
        }

        public Number Process(Number a, int b)
        {
            return Proc(a, b);
        }

        public Number Process(Number a, NumberBase b)
        {
            return Proc(a, b);
        }

        public static Number Proc(Number a, int b)
        {
            return new Number((double) a, b);
        }

        public static Number Proc(Number from, NumberBase to)
        {
            return new Number((double) from, (int) to);
        }
    }
}
