/*
 * Converts a CMY triple (fractions expected, though never checked) into RGB channel values on a
 * 0–255 scale, and every entry point ends in the three-double Proc. The string form splits on
 * commas and parses each part, and the array form reads its first three items. The
 * ProcAndReturnString pair formats the resulting array through
 * DoubleArrayExtension.ToStringContents.
 */
using System;
using MathEngine.Tools;

namespace MathEngine.Functions.Color
{
    public class CMY2RGB : Function
    {

        public const int RoundPrecision = 0;

        public CMY2RGB() : base(1, ParamAmount.Unary, ReturnType.Unknown, FunctionName.Unknown)
        {
        }

        public string Process(string cmy)
        {
            return ProcAndReturnString(cmy);
        }

        public string Process(double c, double m, double y)
        {
            return ProcAndReturnString(c, m, y);
        }

        public static double[] Proc(double c, double m, double y)
        {
            // Each channel is (1 - ink) * 255 with no range check, so c = 0.2 gives 204 and c =
            // 1.2 gives -51 before rounding.
            double r = (1 - c) * 255;
            double g = (1 - m) * 255;
            double b = (1 - y) * 255;

            r = Round.Proc(r, RoundPrecision);
            g = Round.Proc(g, RoundPrecision);
            b = Round.Proc(b, RoundPrecision);

            return new double[] { r, g, b };
        }

        public static double[] Proc(double[] cmy)
        {
            return Proc(cmy[0], cmy[1], cmy[2]);
        }

        public static double[] Proc(string cmy)
        {
            // double.Parse follows the current culture; fewer than three parts throws
            // IndexOutOfRangeException, and extra parts are ignored.
            string[] array = cmy.Split(',');
            double c = double.Parse(array[0]);
            double m = double.Parse(array[1]);
            double y = double.Parse(array[2]);

            return Proc(c, m, y);
        }

        public static string ProcAndReturnString(double c, double m, double y)
        {
            return DoubleArrayExtension.ToStringContents(Proc(c, m, y));
        }

        public static string ProcAndReturnString(string cmy)
        {
            return DoubleArrayExtension.ToStringContents(Proc(cmy));
        }
    }
}
