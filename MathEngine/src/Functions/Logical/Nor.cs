/*
 * Boolean NOR: Process forwards to the static Proc, which is true only when both operands are
 * false.
 */
using System;

namespace MathEngine.Functions.Logical
{
    [Serializable]
    public class Nor : Function, IBoolBinaryFunction
    {
        public Nor() : base(13, ParamAmount.Binary, ReturnType.Unknown, FunctionName.Unknown)
        {

        }

        public bool Process(bool a, bool b)
        {
            return Proc(a, b);
        }

        public static bool Proc(bool a, bool b)
        {
            return !(a || b);
        }
    }
}
