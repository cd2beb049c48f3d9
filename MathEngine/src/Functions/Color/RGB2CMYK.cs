/*
 * Converts an RGB color with 0 to 255 channels into CMYK fractions. It takes the CMY complements,
 * moves their shared minimum into black and rescales the rest by what remains. The array and
 * string overloads unpack into the three-double version, and ProcAndReturnString formats the
 * result.
 */
using System;

namespace MathEngine.Functions.Color
{
    /// <summary>
    /// <para><see href="http://www.rapidtables.com/convert/color/rgb-to-cmyk.htm">RGB to CMYK Conversion - RapidTables.com</see></para>
    /// <para><see href="http://www.r3c.ex.nii.ac.jp/user-study2/cgi-bin/study/model23.html">Color Models</see></para>
    /// <para><see href="https://www.easyrgb.com/en/math.php">RGB to CMYK conversion program, source code | EasyRGB CMYK Conversion Formulas and Calculators</see></para>
    /// </summary>
    public class RGB2CMYK : Function
    {
        public RGB2CMYK() : base(1, ParamAmount.One, ReturnType.Unknown, FunctionName.Unknown) { }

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
        /// Throws ArgumentOutOfRangeException when InRange.Proc rejects any channel against the
        /// bounds 0 and 255.
        /// </summary>
        public static double[] Proc(double r, double g, double b)
        {
            if (!InRange.Proc(r, 0, 255) || !InRange.Proc(g, 0, 255) || !InRange.Proc(b, 0, 255))
                throw new ArgumentOutOfRangeException("Values must be 0 to 255.");

            double cyan = 0.0;
            double magenta = 0.0;
            double yellow = 0.0;
            double black = 0.0;

            // Check if colors are 0
            if (r == 0 && g == 0 && b == 0)
            {
                black = 1.0;
                return new double[] { 0.0, 0.0, 0.0, 1.0 };
            }

            // Pure black returns early above because here min would be 1, and every division by 1
            // - min would then divide by zero.
            cyan = 1.0 - r / 255.0;
            magenta = 1.0 - g / 255.0;
            yellow = 1.0 - b / 255.0;
            // Example: (255, 128, 0) gives complements 0, about 0.498 and 1, with min 0, so the
            // result is about (0, 0.498, 1, 0). A gray such as (128, 128, 128) leaves cyan,
            // magenta and yellow at 0 and puts about 0.498 in black.
            double min = Math.Min(cyan, Math.Min(magenta, yellow));
            cyan = (cyan - min) / (1 - min);
            magenta = (magenta - min) / (1 - min);
            yellow = (yellow - min) / (1 - min);
            black = min;

            // Each component goes through Round.Proc with precision 3 before the array is built in
            // cyan, magenta, yellow, black order.
            cyan = Round.Proc(cyan, 3);
            magenta = Round.Proc(magenta, 3);
            yellow = Round.Proc(yellow, 3);
            black = Round.Proc(black, 3);
            return new double[] { cyan, magenta, yellow, black };
        }

        public static double[] Proc(double[] rgb)
        {
            return Proc(rgb[0], rgb[1], rgb[2]);
        }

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
