/*
 * Maps colour names to six-digit hex strings and converts between comma-separated RGB text,
 * numeric and byte arrays, and hex digit groups. GetColorHex records each recognised name in the
 * shared SelectedColors list, which lasts for the life of the process because the class is static.
 * The RGB converters chain RGBToArray into RGBToNumberArray into RGBToByteArray. HexToArray turns
 * three-digit hex into the same two-digit groups as six-digit hex.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace MathEngine.Tools
{
    public static class ColorTool
    {
        /// <summary>
        /// GetColorHex appends every recognised name here in call order, and nothing in this class
        /// clears the list.
        /// </summary>
        public static List<string> SelectedColors = new List<string>();

        /// <summary>
        /// These patterns capture, so Regex.Split keeps each one- or two-character group in its
        /// output instead of discarding it.
        /// </summary>
        const string Hex3SplitPattern = "(.)";
        const string Hex6SplitPattern = "(..)";

        public const string ColorHexDotCom = "http://www.color-hex.com/color-names.html";
        public const string RapidTablesDotCom = "http://www.rapidtables.com/web/color/RGB_Color.htm";
        public const string WikiwandDotCom = "https://www.wikiwand.com/en/Web_colors";
        public const string ColorHexaDotCom = "http://www.colorhexa.com";
        public const string ComputerHopeDotCom = "http://www.computerhope.com/htmcolor.htm";

        /// <summary>
        /// Colours are six lowercase hex digits with no leading '#', the form HexToArray accepts.
        /// </summary>
        public const string Black = "000000";
        public const string White = "ffffff";
        public const string Grey = "808080";
        public const string Red = "ff0000";
        public const string Orange = "ffaa00";
        public const string Yellow = "ffff00";
        public const string Green = "00ff00";
        public const string Cyan = "00ffff";
        public const string Blue = "0000ff";
        public const string Magenta = "ff00ff";
        public const string Pink = "ffccff";

        /// <summary>
        /// Reached only through names prefixed "official", separate from the plain Orange, Pink and
        /// Grey.
        /// </summary>
        public const string OfficialOrange = "ffa500";
        public const string OfficialPink = "ffc0cb";
        public const string OfficialGrey = "bebebe";

        public const string Silver = "c0c0c0";
        public const string Brown = "a52a2a";
        public const string SandyBrown = "f4a460";
        public const string Sienna = "a0522d";

        public const string Gold = "ffd700";
        public const string Gold2 = "eec900";

        public const string ForestGreen = "228b22";
        public const string LimeGreen = "32cd32";

        public const string Turquoise = "40e0d0";
        public const string Cyan3 = "00cdcd";

        public const string SkyBlue = "87ceeb";
        public const string DodgerBlue1 = "1e90ff";
        public const string RoyalBlue = "4169e1";

        public const string Maroon = "b03060";

        public const string Orchid = "da70d6";
        public const string Violet = "ee82ee";
        public const string HotPink = "ff69b4";

        // White
        public const string AliceBlue = "f0f8ff";
        public const string Azure1 = "f0ffff";
        public const string Beige = "f5f5dc";
        public const string Gainsboro = "dcdcdc";
        public const string GhostWhite = "f8f8ff";
        public const string Ivory1 = "fffff0";
        public const string Ivory2 = "eeeee0";
        public const string Lavender = "e6e6fa";
        public const string MintCream = "f5fffa";
        public const string Snow1 = "fffafa";
        public const string Wheat = "f5deb3";
        public const string WhiteSmoke = "f5f5f5";
        public const string SlateGray2 = "b9d3ee";

        // Web colours
        public const string Olive = "808000";
        public const string Teal = "008080";
        public const string Navy = "000080";
        public const string Coral = "ff7f50";
        public const string Crimson = "dc143c";
        public const string Indigo = "4b0082";
        public const string Khaki = "f0e68c";
        public const string Salmon = "fa8072";
        public const string Tomato = "ff6347";
        public const string Plum = "dda0dd";
        public const string Tan = "d2b48c";
        public const string Chocolate = "d2691e";

        /// <summary>
        /// Returns the hex string for a recognised name, or null. The name is added to
        /// SelectedColors before the switch and removed again on a miss, so the list only keeps
        /// names that resolved.
        /// </summary>
        public static string GetColorHex(string name)
        {
            SelectedColors.Add(name);
            // Case labels are lowercase words without spaces, so matching depends on what Compact
            // returns for the input.
            switch (name.Compact())
            {
                #region Switch Cases
                // Greyscale
                case "black": return Black;
                case "white": return White;
                case "gray": case "grey": return Grey;
                // Rainbow
                case "red": return Red;
                case "orange": return Orange;
                case "yellow": return Yellow;
                case "green": return Green;
                case "cyan": return Cyan;
                case "blue": return Blue;
                // Several names share one constant: "purple", "magenta" and "fuchsia" all give
                // Magenta, "lime" gives Green and "aqua" gives Cyan.
                case "purple": return Magenta;
                case "pink": return Pink;
                // Browns
                case "silver": return Silver;
                case "brown": return Brown;
                case "sandybrown": return SandyBrown;
                case "sienna": return Sienna;
                // Gold
                case "gold": return Gold;
                case "gold2": return Gold2;
                // Green
                case "forestgreen": return ForestGreen;
                case "limegreen": return LimeGreen;
                // Turquoise
                case "turquoise": return Turquoise;
                case "cyan3": return Cyan3;
                // Blue
                case "skyblue": return SkyBlue;
                case "dodgerblue1": return DodgerBlue1;
                case "royalblue": return RoyalBlue;
                // Pink
                case "maroon": return Maroon;
                // Violet
                case "orchid": return Orchid;
                case "violet": return Violet;
                case "hotpink": return HotPink;
                // Whites
                case "azure1": return Azure1;
                case "beige": return Beige;
                case "gainsboro": return Gainsboro;
                case "ghostwhite": return GhostWhite;
                case "ivory1": return Ivory1;
                case "ivory2": return Ivory2;
                case "lavender": return Lavender;
                case "mintcream": return MintCream;
                case "snow1": return Snow1;
                case "wheat": return Wheat;
                case "whitesmoke": return WhiteSmoke;
                // Official
                case "officialgrey": return OfficialGrey;
                case "officialorange": return OfficialOrange;
                case "officialpink": return OfficialPink;
                // Web colours
                case "lime": return Green;
                case "magenta": case "fuchsia": return Magenta;
                case "aqua": return Cyan;
                case "ivory": return Ivory1;
                case "olive": return Olive;
                case "teal": return Teal;
                case "navy": return Navy;
                case "coral": return Coral;
                case "crimson": return Crimson;
                case "indigo": return Indigo;
                case "khaki": return Khaki;
                case "salmon": return Salmon;
                case "tomato": return Tomato;
                case "plum": return Plum;
                case "tan": return Tan;
                case "chocolate": return Chocolate;
                    #endregion
            }
            // Removes the last entry, which is the one added above when no case returned.
            SelectedColors.RemoveAt(SelectedColors.Count - 1);
            return null;
        }

        /// <summary>
        /// Splits on commas only, so "255,128,0" gives "255", "128" and "0".
        /// </summary>
        public static string[] RGBToArray(string rgb)
        {
            return rgb.Split(',');
        }

        /// <summary>
        /// Parses the first three parts with the current culture. Extra parts are ignored, and
        /// fewer than three raise IndexOutOfRangeException. Any non-numeric part raises the
        /// exception below, but double.TryParse accepts surrounding spaces.
        /// </summary>
        public static double[] RGBToNumberArray(string rgb)
        {
            var rgbStr = RGBToArray(rgb);
            bool red = double.TryParse(rgbStr[0], out double r);
            bool green = double.TryParse(rgbStr[1], out double g);
            bool blue = double.TryParse(rgbStr[2], out double b);

            // The array is built before the check but returned only when all three parts parsed.
            var rgbArr = new double[3] { r, g, b };
            if (red && green && blue)
            {
                return rgbArr;
            }
            throw new Exception("RGB2Hex: Must be numeric.");
        }

        /// <summary>
        /// The cast keeps the integer part of each value, so "12.7,0,255" gives 12, 0 and 255.
        /// </summary>
        public static byte[] RGBToByteArray(string rgb)
        {
            var num = RGBToNumberArray(rgb);
            byte red = (byte)num[0];
            byte green = (byte)num[1];
            byte blue = (byte)num[2];

            return new byte[] { red, green, blue };
        }

        /// <summary>
        /// Returns three two-digit groups: "ff8800" gives ff, 88 and 00, and "f80" is split with
        /// each digit doubled to ff, 88 and 00. Any other length, including one with a leading '#',
        /// raises ArgumentException.
        /// </summary>
        public static string[] HexToArray(string hex)
        {
            if (hex.Length == 6) return Hex6Split(hex);
            if (hex.Length == 3) return Hex3toHex6(Hex3Split(hex));
            throw new ArgumentException(string.Format("Hex2RGB: Hex must be of length 3 or 6, not {0}.", hex.Length));
        }


        #region Hex3toHex6
        /// <summary>
        /// Expands a three-digit hex string to six digits by doubling each digit, so "abc" becomes
        /// "aabbcc".
        /// </summary>
        public static string Hex3toHex6(string hex)
        {
            var h = Hex3Split(hex);
            return string.Format("{0}{0}{1}{1}{2}{2}", h[0], h[1], h[2]);
        }
        /// <summary>
        /// Array form used by HexToArray, which writes each single-digit group twice.
        /// </summary>
        public static string[] Hex3toHex6(string[] hex)
        {
            return new string[] { string.Format("{0}{0}", hex[0]),
                                  string.Format("{0}{0}", hex[1]),
                                  string.Format("{0}{0}", hex[2]) };
        }
        #endregion

        #region Hex Splitting
        /// <summary>
        /// This assumes hex is 3 chars.
        /// </summary>
        static string[] Hex3Split(string hex)
        {
            // Regex.Split with "(.)" on "abc" yields the captured digits between empty strings
            // ("", "a", "", "b", "", "c", ""), which RemoveEmptySlots then processes.
            return Regex.Split(hex, Hex3SplitPattern).RemoveEmptySlots();
        }
        /// <summary>
        /// This assumes hex is 6 chars.
        /// </summary>
        static string[] Hex6Split(string hex)
        {
            // Same as Hex3Split but with two-character groups: "ff8800" yields "", "ff", "", "88",
            // "", "00", "" before RemoveEmptySlots.
            return Regex.Split(hex, Hex6SplitPattern).RemoveEmptySlots();
        }
        #endregion

    }
}
