/*
 * Tests whether a value has no fractional part. The double and Number versions compare a with
 * Math.Floor(a), the int version always returns true, and Process forwards to Proc.
 */
using System;
using MathEngine.DataTypes;

namespace MathEngine.Functions
{
    [Serializable]
    public class IsInt : Function
    {
        public IsInt() : base(1, ParamAmount.Zero, ReturnType.Number, FunctionName.Undefined)
        {
        }
         
        public bool Process(int a)
        {
            return Proc(a);
        }

        public bool Process(double a)
        {
            return Proc(a);
        }

        public bool Process(Number a)
        {
            return Proc(a);
        }

        public static bool Proc(int a)
        {
            return true; //Interesting idea
        }

        public static bool Proc(double a)
        {
            // Floor leaves whole values unchanged, so 3.0 and -3.0 give 0 and true, while 2.5
            // floors to 2 and -2.5 to -3, both non-zero and false.
            if (Math.Abs(Math.Floor(a) - a) > 0)
                return false;
            return true;
        }

        public static bool Proc(Number a)
        {
            if (Math.Abs(Math.Floor(a) - a) > 0)
                return false;
            return true;
        }
    }
}
