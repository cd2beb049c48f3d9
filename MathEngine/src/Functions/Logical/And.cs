/*
 * Boolean-only AND: the instance Process forwards to the static Proc, which is true only when both
 * operands are true.
 */
using System;

namespace MathEngine.Functions.Logical
{
    [Serializable]
    public class And : Function, IBoolBinaryFunction
    {
        public And() : base(11, ParamAmount.Binary, ReturnType.Unknown, FunctionName.Unknown)
        {

        }

        public bool Process(bool a, bool b)
        {
            return Proc(a, b);
        }

        public static bool Proc(bool a, bool b)
        {
            return a && b;
        }
    }
}
