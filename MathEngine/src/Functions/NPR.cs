using System;
using MathEngine.DataTypes;

namespace MathEngine.Functions
{
    [Serializable]
    public class NPR : Function, INumberOnlyBinaryFunction
    {
        public NPR() : base(ParamAmount.Binary)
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
            // Computes n!/(n-r)!, e.g. 5P2 = 120/6 = 20. This is exposed to the same int overflow
            // as nCr.
            return (int)(Factorial.Proc(n) / Factorial.Proc(n - r));
        }

        /// <summary>
        /// Do not use with any parameters other than 0 or positive integers.
        /// </summary>
        public static double Proc(double n, double r)
        {
            // Rejects non-integers, n ≤ 0 and r > n by throwing. A negative r is not rejected.
            if (IsInt.Proc(n) && IsInt.Proc(r) && n > 0 && n >= r)
                return (int)(double)(Factorial.Proc((Number)n) / Factorial.Proc((Number)(n - r)));
            throw new Exception("nPr error.");
        }

        /// <summary>
        /// Do not use with any parameters other than 0 or positive integers.
        /// </summary>
        public static Number Proc(Number n, Number r)
        {
            if (IsInt.Proc(n) && IsInt.Proc(r) && n > 0 && n >= r)
                return (Number)(double)(int)(double)(Factorial.Proc(n) / Factorial.Proc(n - r));
            throw new Exception("nPr error.");
        }
    }
}
