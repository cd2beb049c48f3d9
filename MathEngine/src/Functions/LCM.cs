/*
 * Computes the least common multiple of two int, double or Number values by dividing one operand
 * by GCD.Proc and multiplying by the other.
 */
using System;
using MathEngine.CustomExceptions;
using MathEngine.DataTypes;

namespace MathEngine.Functions
{
    [Serializable]
    public class LCM : Function, INumberOnlyBinaryFunction
    {
        public LCM() : base(ParamAmount.Binary)
        {
        }

        public Number Process(Number a, Number b)
        {
            return Proc(a, b);
        }

        public static int Proc(int a, int b)
        {
            // Dividing before multiplying keeps intermediates small: for 4 and 6, 4 / 2 * 6 = 12
            // without ever forming 24.
            return a / GCD.Proc(a, b) * b;
        }

        public static double Proc(double a, double b)
        {
            return a / GCD.Proc(a, b) * b;
        }

        public static Number Proc(Number a, Number b)
        {
            return a / GCD.Proc(a, b) * b;
        }
    }
}
