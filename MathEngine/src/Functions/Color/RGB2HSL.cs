/*
 * Converts an RGB color into hue, saturation and lightness, each rounded with RoundPrecision. The
 * byte overload of Proc does the math; the int, double, array and string overloads narrow or parse
 * their input and end there. ProcAltAlgo is a separate path that reports hue as a fraction of the
 * color circle instead of a sector offset.
 */
using System;

namespace MathEngine.Functions.Color
{
    /// <summary>
    /// <para><see href="http://www.rapidtables.com/convert/color/rgb-to-hsl.htm">RGB to HSL Conversion</see></para>
    /// <para><see href="https://www.easyrgb.com/index.php?X=MATH&amp;H=18#text18">EasyRGB: RGB to HSL formulas</see></para>
    /// <para><see href="https://en.wikipedia.org/wiki/HSL_and_HSV#Converting_to_HSL">Wikipedia: HSL and HSV | Converting to HSL</see></para>
    /// </summary>
    public class RGB2HSL : Function
    {
        /// <summary>
        /// Number of digits passed to Round.Proc for hue, saturation and lightness in both Proc and
        /// ProcAltAlgo.
        /// </summary>
        public const int RoundPrecision = 2;

        public RGB2HSL() : base(1, ParamAmount.One, ReturnType.Unknown, FunctionName.Unknown) { }

        /// <summary>
        /// Number table stored in string
        /// </summary>
        public static string Process(string rgb)
        {
            return ProcAndReturnString(rgb);
        }

        #region Processes

        public static double[] Proc(byte r, byte g, byte b)
        {
            // Convert value ranges to percentages.
            double rByte = r / 255.0;
            double gByte = g / 255.0;
            double bByte = b / 255.0;

            // Lightness is the midpoint of the largest and smallest scaled channels. When those
            // two are equal the color is a gray, and hue and saturation stay 0.
            double min = Math.Min(Math.Min(rByte, gByte), bByte);
            double max = Math.Max(Math.Max(rByte, gByte), bByte);
            double delta = max - min;
            // Hue stays in sector units rather than degrees: red-dominant colors land in -1..1,
            // green-dominant ones at 2 plus an offset, and blue-dominant ones at 4 plus an offset.
            // Pure red gives hue 0, saturation 1 and lightness 0.5, while magenta (255, 0, 255)
            // gives hue -1.
            double hue = 0;
            double sat = 0;
            double lum = (max + min) / 2;

            // Color saturation
            if (delta != 0)
            {
                // Luminance
                //  < 0.5         :   (max - min) / (max + min)
                //  > 0.5         :   (max - min) / (2.0 - max - min);
                //
                //  Source : http://en.wikipedia.org/wiki/HSL_color_space
                //
                if (lum < 0.5)
                    sat = delta / (max + min);
                else
                    sat = delta / (2.0 - max - min);

                // Hue - Determine the hue
                //  hue = red if red is max
                //  hue = green if green is max
                //  hue = blue if blue is max
                if (rByte == max)
                    hue = (gByte - bByte) / delta;
                else if (gByte == max)
                    hue = 2.0 + (bByte - rByte) / delta;
                else if (bByte == max)
                    hue = 4.0 + (rByte - gByte) / delta;
            }

            // Round values for better output
            hue = Round.Proc(hue, RoundPrecision);
            sat = Round.Proc(sat, RoundPrecision);
            lum = Round.Proc(lum, RoundPrecision);

            // return
            return new double[] { hue, sat, lum };
        }

        public static double[] Proc(int r, int g, int b)
        {
            return Proc((byte)r, (byte)g, (byte)b);
        }

        public static double[] Proc(double r, double g, double b)
        {
            return Proc((byte)r, (byte)g, (byte)b);
        }

        /// <summary>
        /// byte.Parse throws for text that is not an integer from 0 to 255.
        /// </summary>
        public static double[] Proc(string r, string g, string b)
        {
            return Proc(byte.Parse(r), byte.Parse(g), byte.Parse(b));
        }

        public static double[] Proc(byte[] rgb)
        {
            return Proc(rgb[0], rgb[1], rgb[2]);
        }

        public static double[] Proc(int[] rgb)
        {
            return Proc(rgb[0], rgb[1], rgb[2]);
        }

        public static double[] Proc(double[] rgb)
        {
            return Proc(rgb[0], rgb[1], rgb[2]);
        }

        public static double[] Proc(string[] rgb)
        {
            return Proc(rgb.ToDoubleArray());
        }

        public static double[] Proc(string rgb)
        {
            return Proc(rgb.ToStringArray());
        }

        /// <summary>
        /// Splits the text on commas, passes the parts to the string-array overload, then formats
        /// the three values with ToStringContents.
        /// </summary>
        public static string ProcAndReturnString(string rgb)
        {
            return Proc(rgb.Split(',')).ToStringContents();
        }

        #endregion Processes

        #region Tertiary method

        /// <summary>
        /// Returns hue in 0..1 instead of sector units. Int inputs are not narrowed to byte, so
        /// values above 255 give scaled channels above 1.
        /// </summary>
        public static double[] ProcAltAlgo(int r, int g, int b)
        {
            double rByte = r / 255.0;
            double gByte = g / 255.0;
            double bByte = b / 255.0;

            double min = Min.Proc(new double[] { rByte, gByte, bByte });
            double max = Max.Proc(new double[] { rByte, gByte, bByte });
            double delta = max - min;
            double hue = 0;
            double sat = 0;
            double lum = (max + min) / 2;

            if (delta != 0)
            {
                if (lum < 0.5)
                    sat = delta / (max + min);
                else
                    sat = delta / (2.0 - max - min);

                // Each term is the channel's distance below max in sixths of the circle, plus one
                // half, all divided by delta. Differences between these terms give the hue offset
                // within a sector.
                double r2 = (((max - rByte) / 6.0f) + (delta / 2.0f)) / delta;
                double g2 = (((max - gByte) / 6.0f) + (delta / 2.0f)) / delta;
                double b2 = (((max - bByte) / 6.0f) + (delta / 2.0f)) / delta;

                if (rByte == max)
                    hue = b2 - g2;
                else if (gByte == max)
                    hue = (1.0 / 3.0) + r2 - b2;
                else if (bByte == max)
                    hue = (2.0 / 3.0) + g2 - r2;

                // Wraps hue back into 0..1. For magenta (255, 0, 255), g2 is about 0.667 and b2 is
                // 0.5, so hue is about -0.167. That becomes 0.833 and rounds to 0.83, which is
                // Proc's -1 divided by 6 and wrapped.
                if (hue < 0.0f)
                    hue += 1.0f;
                if (hue > 1.0f)
                    hue -= 1.0f;
            }

            // Round values for better output
            hue = Round.Proc(hue, RoundPrecision);
            sat = Round.Proc(sat, RoundPrecision);
            lum = Round.Proc(lum, RoundPrecision);

            // return
            return new double[] { hue, sat, lum };
        }

        #endregion
    }
}
