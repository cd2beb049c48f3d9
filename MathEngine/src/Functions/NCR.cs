using System;
using MathEngine.DataTypes;

namespace MathEngine.Functions
{
    [Serializable]
    public class NCR : Function, INumberOnlyBinaryFunction
    {
        public NCR() : base(ParamAmount.Binary)
        {
        }

        public Number Process(Number n, Number r)
        {
            return Proc(n, r);
        }

        /// <summary>
        /// Do not use with any parameters other than 0 or positive integers.
        /// </summary>
        public static int Proc(int n, int r)
        {
            // n! in int overflows past 12!, so results are valid only for small n with 0 ≤ r ≤ n.
            return (int)(Factorial.Proc(n) / (Factorial.Proc(n - r) * Factorial.Proc(r)));
        }

        /// <summary>
        /// Do not use with any parameters other than 0 or positive integers.
        /// </summary>
        public static double Proc(double n, double r)
        {
            // Requires integer n > 0 and r ≤ n. n = 0 throws even though 0C0 = 1.
            if (IsInt.Proc(n) && IsInt.Proc(r) && n > 0 && n >= r)
                return (int)(double)(Factorial.Proc((Number)n) / (Factorial.Proc((Number)(n - r)) * Factorial.Proc((Number)r)));
            throw new Exception("nCr error.");
        }

        /// <summary>
        /// Do not use with any parameters other than 0 or positive integers.
        /// </summary>
        public static Number Proc(Number n, Number r)
        {
            if (IsInt.Proc(n) && IsInt.Proc(r) && n > 0 && n >= r)
                return (Number)(double)(int)(double)(Factorial.Proc(n) / (Factorial.Proc(n - r) * Factorial.Proc(r)));
            throw new Exception("nCr error.");
        }
    }
}
