/*
 * Converts an RGB color with channels on a 0 to 255 scale into CMY fractions, each one minus the
 * channel divided by 255. Every numeric overload narrows its input to the byte version. Arrays and
 * comma-separated text are unpacked into three channels, and the string forms format the
 * three-element result with ToStringContents.
 */
using System;

namespace MathEngine.Functions.Color
{
    /// <summary>
    /// <para><see href="https://www.easyrgb.com/en/math.php">RGB to CMY Conversion | EasyRGB CMYK Conversion Formulas and Calculators</see></para>
    /// </summary>
    public class RGB2CMY : Function
    {
        public RGB2CMY() : base(1, ParamAmount.One, ReturnType.Unknown, FunctionName.Unknown) { }

        #region Public methods
        public string Process(string rgb)
        {
            return ProcAndReturnString(rgb);
        }
        public string Process(double r, double g, double b)
        {
            return ProcAndReturnString(r, g, b);
        }

        /// <summary>
        /// Example: (255, 0, 128) gives cyan 0, magenta 1 and yellow 1 - 128/255, about 0.498.
        /// </summary>
        public static double[] Proc(byte r, byte g, byte b)
        {
            double a = 1 - r / 255.0;
            double c = 1 - g / 255.0;
            double d = 1 - b / 255.0;
            return new double[] { a, c, d };
        }
        /// <summary>
        /// In the default unchecked context the byte cast keeps only the low eight bits. So 256
        /// becomes 0, which yields a cyan of 1.
        /// </summary>
        public static double[] Proc(int r, int g, int b)
        {
            return Proc((byte)r, (byte)g, (byte)b);
        }
        public static double[] Proc(double r, double g, double b)
        {
            return Proc((byte)r, (byte)g, (byte)b);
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

        /// <summary>
        /// Expects at least three comma-separated numbers, read with double.Parse. Fewer parts
        /// throw, and any parts after the third are ignored.
        /// </summary>
        public static double[] Proc(string rgb)
        {
            string[] n = rgb.Split(',');
            return Proc(new double[] { double.Parse(n[0]), double.Parse(n[1]), double.Parse(n[2]) });
        }

        public static string ProcAndReturnString(string rgb)
        {
            return Proc(rgb).ToStringContents();
        }
        public static string ProcAndReturnString(double r, double g, double b)
        {
            return Proc(r, g, b).ToStringContents();
        }
        #endregion Public methods
    }
}
