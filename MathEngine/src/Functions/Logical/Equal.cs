/*
 * Boolean equality: Process forwards to the static Proc, which is true when both operands match,
 * so it acts as XNOR.
 */
using System;

namespace MathEngine.Functions.Logical
{
    [Serializable]
    public class Equal : Function, IBoolBinaryFunction
    {
        public Equal() : base(10, ParamAmount.Binary, ReturnType.Unknown, FunctionName.Unknown)
        {

        }

        public bool Process(bool a, bool b)
        {
            return Proc(a, b);
        }

        public static bool Proc(bool a, bool b)
        {
            return a == b;
        }
    }
}
