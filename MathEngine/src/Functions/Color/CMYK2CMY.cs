/*
 * Folds the black component of a CMYK quadruple into the other three inks, producing a CMY triple,
 * and every overload ends in the four-double Proc. String input is split on commas and parsed,
 * array input reads indices 0 to 3, and the string-returning overloads format the result with
 * DoubleArrayExtension.ToStringContents.
 */
using System;
using MathEngine.Tools;

namespace MathEngine.Functions.Color
{
    public class CMYK2CMY : Function
    {

        public CMYK2CMY() : base(1, ParamAmount.Unary, ReturnType.Unknown, FunctionName.Unknown)
        {
        }

        public string Process(string cmyk)
        {
            return ProcAndReturnString(cmyk);
        }

        public string Process(double c, double m, double y, double k)
        {
            return ProcAndReturnString(c, m, y, k);
        }

        public static double[] Proc(double c, double m, double y, double k)
        {
            // Each ink becomes ink * (1 - k) + k, so k = 1 forces all three to 1 and k = 0 leaves
            // them unchanged; c = 0.5 with k = 0.2 gives 0.6.
            double c_prime = c * (1 - k) + k;
            double m_prime = m * (1 - k) + k;
            double y_prime = y * (1 - k) + k;

            return new double[] { c_prime, m_prime, y_prime };
        }

        public static double[] Proc(double[] cmyk)
        {
            return Proc(cmyk[0], cmyk[1], cmyk[2], cmyk[3]);
        }

        public static double[] Proc(string cmyk)
        {
            // There is no count check here: fewer than four parts throws IndexOutOfRangeException,
            // and extra parts are ignored.
            string[] array = cmyk.Split(',');
            double c = double.Parse(array[0]);
            double m = double.Parse(array[1]);
            double y = double.Parse(array[2]);
            double k = double.Parse(array[3]);

            return Proc(c, m, y, k);
        }

        public static string ProcAndReturnString(double c, double m, double y, double k)
        {
            return DoubleArrayExtension.ToStringContents(Proc(c, m, y, k));
        }

        public static string ProcAndReturnString(string cmyk)
        {
            return DoubleArrayExtension.ToStringContents(Proc(cmyk));
        }
    }
}
