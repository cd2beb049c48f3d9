/*
 * Boolean XOR: Process forwards to the static Proc, which is true when exactly one of the two
 * operands is true.
 */
using System;

namespace MathEngine.Functions.Logical
{
    [Serializable]
    public class Xor : Function, IBoolBinaryFunction
    {
        public Xor() : base(12, ParamAmount.Binary, ReturnType.Unknown, FunctionName.Unknown)
        {

        }

        public bool Process(bool a, bool b)
        {
            return Proc(a, b);
        }

        public static bool Proc(bool a, bool b)
        {
            return a ^ b;
        }
    }
}
