/*
 * Turns a CMYK quadruple into RGB channel values from 0 to 255. Array and string input must carry
 * exactly four components before they are passed to the four-double Proc. The string overloads
 * split on commas and parse with the current culture, and the string-returning ones format the
 * result through DoubleArrayExtension.ToStringContents.
 */
using System;
using MathEngine.Tools;

namespace MathEngine.Functions.Color
{
    public class CMYK2RGB : Function
    {

        public CMYK2RGB() : base(1, ParamAmount.Unary, ReturnType.Unknown, FunctionName.Unknown)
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
            // The cast to byte truncates rather than rounds, so c = 0 with k = 0.5 yields 127.5
            // and then 127; the bytes widen back to double in the returned array.
            byte red = (byte)(255 * (1 - c) * (1 - k));
            byte green = (byte)(255 * (1 - m) * (1 - k));
            byte blue = (byte)(255 * (1 - y) * (1 - k));

            return new double[] { red, green, blue };
        }

        public static double[] Proc(double[] cmyk)
        {
            if (cmyk.Length != 4)
            {
                throw new ArgumentException("Array must be length 4.");
            }

            return Proc(cmyk[0], cmyk[1], cmyk[2], cmyk[3]);
        }

        public static double[] Proc(string cmyk)
        {
            string[] array = cmyk.Split(',');
            // Checking the split count first turns "1,0,0" or "1,0,0,0,0" into an
            // ArgumentException, instead of an index error or silently dropped parts.
            if (array.Length != 4)
            {
                throw new ArgumentException("Array must be length 4.");
            }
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
