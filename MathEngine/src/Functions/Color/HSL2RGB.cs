/*
 * Converts a hue/saturation/luminosity triple into RGB values. Every Proc overload (separate
 * strings, string array, comma-joined string, double array) parses its input as needed and ends in
 * ProcVersion1. ProcVersion1 checks the ranges, takes a grey shortcut when saturation is zero, and
 * otherwise derives two levels, t1 and t2, and maps three hue offsets through ColorCalc.
 * ProcVersion2, with its helper Hue_2_RGB, is a parallel computation that no Proc overload calls;
 * it rounds through Round.Proc instead of Math.Round and passes the same hue to all three
 * channels.
 */
using System;
using MathEngine.Tools;

namespace MathEngine.Functions.Color
{
    public class HSL2RGB : Function
    {

        public const int RoundPrecision = 0;

        public HSL2RGB() : base(1, ParamAmount.Unary, ReturnType.Unknown, FunctionName.Unknown)
        {
        }

        public string Process(string hsl)
        {
            return ProcAndReturnString(hsl);
        }

        public string Process(double h, double s, double l)
        {
            return ProcAndReturnString(h, s, l);
        }

        public static double[] Proc(double h, double s, double l)
        {
            return ProcVersion1(h, s, l);
        }

        public static double[] Proc(string h, string s, string l)
        {
            return Proc(new double[] { double.Parse(h), double.Parse(s), double.Parse(l) });
        }

        public static double[] Proc(double[] hsl)
        {
            return Proc(hsl[0], hsl[1], hsl[2]);
        }

        public static double[] Proc(string[] hsl)
        {
            return Proc(new double[] { double.Parse(hsl[0]), double.Parse(hsl[1]), double.Parse(hsl[2]) });
        }

        public static double[] Proc(string hsl)
        {
            return Proc(hsl.Split(','));
        }

        public static string ProcAndReturnString(string hsl)
        {
            return DoubleArrayExtension.ToStringContents(Proc(hsl.Split(',')));
        }

        public static string ProcAndReturnString(double h, double s, double l)
        {
            return DoubleArrayExtension.ToStringContents(Proc(h, s, l));
        }

        public static double[] ProcVersion1(double hue, double saturation, double luminosity)
        {
            // The range check runs before any arithmetic, so a hue of 200 throws ArgumentException
            // even when saturation is zero.
            if (!InRange.Proc(hue, -180, 180) || !InRange.Proc(saturation, -1, 1) || !InRange.Proc(luminosity, -1, 1))
            {
                throw new ArgumentException("One of the variables is out of range.");
            }

            byte red;
            byte green;
            byte blue;

            // Zero saturation means grey: all channels equal luminosity * 255, so l = 0.5 gives
            // 127.5, which Math.Round's default half-to-even rounding takes to 128.
            if (saturation == 0)
            {
                red = (byte)(Math.Round(luminosity * 255));
                green = (byte)(Math.Round(luminosity * 255));
                blue = (byte)(Math.Round(luminosity * 255));
            }
            else
            {
                double modifiedHue = hue / 6;

                double t2;

                // t2 is the upper level: for l = 0.5 and s = 1 the else branch gives 0.5 + 1 - 0.5
                // = 1, and then t1 = 2 * 0.5 - 1 = 0.
                if (luminosity < 0.5)
                {
                    t2 = luminosity * (1 + saturation);
                }
                else
                {
                    t2 = (luminosity + saturation) - (luminosity * saturation);
                }

                double t1 = 2 * luminosity - t2;
                // Red, green and blue sample the hue one third apart; with hue 0 they are 1/3, 0
                // and -1/3. ColorCalc turns 1/3 into t2 and 0 into t1, giving red 255 and green 0
                // in the s = 1, l = 0.5 case.
                double C = modifiedHue + (1d / 3d);
                double B = modifiedHue;
                double A = modifiedHue - (1d / 3d);

                C = ColorCalc(C, t1, t2);
                B = ColorCalc(B, t1, t2);
                A = ColorCalc(A, t1, t2);

                // Math.Round runs before the cast to byte, so halves go to the even neighbour
                // before being stored; the bytes then widen to double in the result.
                red = (byte)(Math.Round(C * 255));
                green = (byte)(Math.Round(B * 255));
                blue = (byte)(Math.Round(A * 255));
            }

            return new double[] { red, green, blue };
        }

        // uses limits 0-1
        private static double ColorCalc(double color, double t1, double t2)
        {
            // The wrap adds or subtracts 1 at most once, so only inputs in (-1, 2) land in [0, 1];
            // anything further out is used as it is in the piecewise tests below.
            if (color < 0)
            {
                color++;
            }

            if (color > 1)
            {
                color--;
            }

            // Piecewise ramp over the unit interval: below 1/6 it rises linearly from t1 toward
            // t2, up to 1/2 it holds t2, up to 2/3 it falls back toward t1, and beyond that it is
            // t1.
            if (6 * color < 1)
            {
                return t1 + (t2 - t1) * 6 * color;
            }
            else if (2 * color < 1)
            {
                return t2;
            }
            else if (3 * color < 2)
            {
                return t1 + (t2 - t1) * ((2d / 3d) - color) * 6;
            }

            return t1;
        }

        public static double[] ProcVersion2(double h, double s, double l)
        {
            if (!InRange.Proc(h, -180, 180) || !InRange.Proc(s, -1, 1) || !InRange.Proc(l, -1, 1))
            {
                throw new ArgumentException("One of the variables is out of range.");
            }
            double r;
            double g;
            double b;

            if (s == 0)
            {
                // The grey branch keeps the raw product and leaves rounding to the Round.Proc
                // calls after the if/else.
                r = l * 255;
                g = l * 255;
                b = l * 255;
            }
            else
            {
                double v2;
                if (l < 0.5)
                {
                    v2 = l * (1 + s);
                }
                else
                {
                    v2 = (l + s) - (s * l);
                }

                double v1 = 2 * l - v2;

                r = 255 * Hue_2_RGB(v1, v2, h + (0));
                g = 255 * Hue_2_RGB(v1, v2, h);
                b = 255 * Hue_2_RGB(v1, v2, h - (0));
            }

            r = Round.Proc(r, RoundPrecision);
            g = Round.Proc(g, RoundPrecision);
            b = Round.Proc(b, RoundPrecision);

            return new double[] { r, g, b };
        }

        /// <summary>
        /// Same piecewise mapping as ColorCalc, with v1 and v2 in the roles of t1 and t2.
        /// </summary>
        private static double Hue_2_RGB(double v1, double v2, double vH)
        {
            if (vH < 0)
            {
                vH += 1;
            }

            if (vH > 1)
            {
                vH -= 1;
            }

            if (6 * vH < 1)
            {
                return v1 + (v2 - v1) * 6 * vH;
            }

            if (2 * vH < 1)
            {
                return v2;
            }

            if (3 * vH < 2)
            {
                return v1 + (v2 - v1) * ((2d / 3d) - vH) * 6;
            }

            return v1;
        }
    }
}
