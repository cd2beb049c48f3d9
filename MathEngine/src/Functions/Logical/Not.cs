/*
 * Boolean negation: the instance Process forwards its single operand to the static Proc, which
 * returns the opposite value.
 */
using System;

namespace MathEngine.Functions.Logical
{
    [Serializable]
    public class Not : Function, IBoolUnaryFunction
    {
        public Not() : base(4, ParamAmount.Unary, ReturnType.Unknown, FunctionName.Unknown)
        {

        }

        public bool Process(bool a)
        {
            return Proc(a);
        }

        public static bool Proc(bool a)
        {
            return !a;
        }
    }
}
