/*
 * Undoes scientific notation by multiplying n by 10 raised to the exponent, for double, Number and
 * Qunit; e.g. Proc(1.5, 3) gives 1.5 × 1000 = 1500.
 */
using System;
using MathEngine.DataTypes;

namespace MathEngine.Functions
{
    [Serializable]
    public static class ConvertFromScientific
    {
        public static double Proc(double n, double exponent)
        {
            return n * Math.Pow(10, exponent);
        }

        public static Number Proc(Number n, Number exponent)
        {
            return n * (Number) Math.Pow(10, (double) exponent);
        }

        public static Qunit Proc(Qunit q, double exponent)
        {
            return q * Math.Pow(10, exponent);
        }
    }

}
