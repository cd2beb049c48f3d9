/*
 * Works with System.Drawing colors and "#RRGGBB" hex strings. Hex strings pass through
 * NumberBaseCalc: HexToRGB reads three channel values, HexBrightness scales them and RGBToHex
 * writes them back. The darker and lighter helpers only fix the scaling factor. One shared Random
 * instance feeds both random-color methods, and a Brush's color is read by going through a Pen.
 */
using System;
using System.Drawing;
using System.Linq;

namespace MyToolBox
{
    public class ColorDrawTool
    {
        /// <summary>
        /// Created once, when the class is first used, and shared by RandomGreyScaleColor and
        /// RandomColor.
        /// </summary>
        private static Random Rand = new Random();

        /// <summary>
        /// FromArgb takes alpha first, then red, green and blue.
        /// </summary>
        public static readonly Color BLACK = System.Drawing.Color.FromArgb(255, 0, 0, 0);
        public static readonly Color WHITE = System.Drawing.Color.FromArgb(255, 255, 255, 255);
        public static readonly Color GREY = System.Drawing.Color.FromArgb(128, 128, 128, 255);
        public static readonly Color RED = System.Drawing.Color.FromArgb(255, 255, 0, 0);
        public static readonly Color GREEN = System.Drawing.Color.FromArgb(255, 0, 255, 0);
        public static readonly Color BLUE = System.Drawing.Color.FromArgb(255, 0, 0, 255);
        public static readonly Color YELLOW = System.Drawing.Color.FromArgb(255, 255, 255, 0);
        public static readonly Color ORANGE = System.Drawing.Color.FromArgb(255, 255, 128, 0);
        public static readonly Color SKY = System.Drawing.Color.FromArgb(255, 128, 255, 0);
        public static readonly Color SKY2 = System.Drawing.Color.FromArgb(255, 170, 170, 255);
        public static readonly Color PURPLE = System.Drawing.Color.FromArgb(255, 255, 51, 204);
        public static readonly Color RED_PALE = System.Drawing.Color.FromArgb(255, 255, 64, 64);
        public static readonly Color BROWN_WOOD = System.Drawing.Color.FromArgb(255, 204, 153, 102);
        public static readonly Color BROWN_WOOD_LIGHT = System.Drawing.Color.FromArgb(255, 204, 204, 153);
        public static readonly Color GREY_BLUE = System.Drawing.Color.FromArgb(255, 153, 153, 170);
        public static readonly Color GREY_BLUE_DARK = System.Drawing.Color.FromArgb(255, 102, 102, 119);

        public static readonly Color GREY_TRANSPARENT = System.Drawing.Color.FromArgb(200, 255, 255, 255);

        public static Color RandomGreyScaleColor()
        {
            // Rand.Next(0, 255) excludes its upper bound, so the shade runs from 0 to 254. Putting
            // the same value in all three channels gives an opaque grey.
            byte randomShade = (byte)Rand.Next(0, 255);
            return System.Drawing.Color.FromArgb(255, randomShade, randomShade, randomShade);
        }

        public static Color RandomColor()
        {
            // Each channel is drawn separately from the shared generator, each in the range 0 to
            // 254.
            byte randomShade_R = (byte)Rand.Next(0, 255);
            byte randomShade_G = (byte)Rand.Next(0, 255);
            byte randomShade_B = (byte)Rand.Next(0, 255);
            return System.Drawing.Color.FromArgb(255, randomShade_R, randomShade_G, randomShade_B);
        }


        public static int[] HexToRGB(string hex)
        {
            // The '#' is optional, but at least six characters must remain or Substring throws;
            // characters past the sixth are ignored. Upper- and lower-case digits both parse.
            // Example: "#FF8000" gives [255, 128, 0].
            int[] rgb = new int[3];
            hex = hex.Replace("#", "");

            rgb[0] = (int)NumberBaseCalc.HexToDeci(hex.Substring(0, 2));
            rgb[1] = (int)NumberBaseCalc.HexToDeci(hex.Substring(2, 2));
            rgb[2] = (int)NumberBaseCalc.HexToDeci(hex.Substring(4, 2));
            return rgb;
        }

        public static string RGBToHex(int[] rgb)
        {
            // DeciToHex writes lower-case digits and returns "0" for zero, so one-digit results
            // are padded below. Example: [255, 128, 0] gives "ff", "80" and "0", and padding turns
            // the last into "00", giving "#ff8000".
            string R_hex = NumberBaseCalc.DeciToHex(rgb[0]);
            string G_hex = NumberBaseCalc.DeciToHex(rgb[1]);
            string B_hex = NumberBaseCalc.DeciToHex(rgb[2]);

            // add leading zeros.
            if (R_hex.Length == 1) R_hex = "0" + R_hex;
            if (G_hex.Length == 1) G_hex = "0" + G_hex;
            if (B_hex.Length == 1) B_hex = "0" + B_hex;

            return $"#{R_hex}{G_hex}{B_hex}";
        }

        public static string HexBrightness(string hex, double brightness)
        {
            int[] rgb = HexToRGB(hex);

            // Only when brightening is any zero channel first set to 1; a factor of 1 or less
            // leaves zeros as they are.
            if (brightness > 1)
            {
                // if any of them is 0, go up to 1.
                for (int i = 0; i < 3; i++)
                    if (rgb[i] == 0) rgb[i] = 1;
            }

            // go up 
            rgb[0] = Math.Min(255, (int)(rgb[0] * brightness));
            rgb[1] = Math.Min(255, (int)(rgb[1] * brightness));
            rgb[2] = Math.Min(255, (int)(rgb[2] * brightness));

            // Each channel is truncated by the int cast and capped at 255. Example with 1.1 on
            // "#804000": 128 gives 140, 64 gives 70, and 0 becomes 1, which stays 1 after
            // truncation, so the result is "#8c4601".
            return RGBToHex(rgb);
        }

        public static string HexColorToDarkerShade(string hex)
        {
            // Scales each channel by 0.95. For example, 200 becomes 190, and 10 becomes 9 after
            // truncation.
            return HexBrightness(hex, 0.95);
        }

        public static string HexColorToLighterShade(string hex)
        {
            // Scales each channel by 1.1. For example, 200 becomes 220, and 240 gives 264, which
            // is capped at 255.
            return HexBrightness(hex, 1.1);
        }


        /// <summary>
        /// Channels are capped at 255, so a factor above 1 cannot push a channel past 255 and
        /// make Color.FromArgb throw.
        /// </summary>
        public Color AdjustBrightness(Color color, double brightnessFactor)
        {
            // Create a new Color object with the adjusted brightness
            return Color.FromArgb(color.A, Math.Min(255, (int)(color.R * brightnessFactor)), Math.Min(255, (int)(color.G * brightnessFactor)), Math.Min(255, (int)(color.B * brightnessFactor)));
        }

        public static Color GetColorFromBrush(Brush brush)
        {
            // The color is read from a Pen built on the brush because the Brush base type has no
            // Color property.
            Pen objPen =new Pen(brush);

            // Get Color
            return objPen.Color;
        }
    }
}
