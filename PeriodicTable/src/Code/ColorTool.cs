/*
 * Holds a fixed palette of WPF System.Windows.Media colours as static read-only fields that other
 * code reads by name; nothing here computes or changes a colour.
 */
using System.Windows.Media;

namespace PeriodicTable.Code {
    internal class ColorTool {

        /// <summary>
        /// Each FromRgb call takes red, green and blue bytes from 0 to 255 and gives a fully opaque
        /// colour, so 128 in every channel is mid grey.
        /// </summary>
        public static readonly Color GREY = Color.FromRgb(128, 128, 128);

        public static readonly Color RED = Color.FromRgb(255, 0, 0);
        public static readonly Color GREEN = Color.FromRgb(0, 255, 0);
        public static readonly Color BLUE = Color.FromRgb(0, 0, 255);
        public static readonly Color YELLOW = Color.FromRgb(255, 255, 0);
        public static readonly Color ORANGE = Color.FromRgb(255, 128, 0);
        public static readonly Color SKY = Color.FromRgb(128, 255, 0);
        public static readonly Color SKY2 = Color.FromRgb(170, 170, 255);

        public static readonly Color BLUE_DARK = Color.FromRgb(68, 68, 255);
        public static readonly Color BLUE_MEDIUM = Color.FromRgb(120, 120, 225);
        public static readonly Color BLUE_LIGHT = Color.FromRgb(220, 220, 255);
        public static readonly Color PURPLE = Color.FromRgb(255, 51, 204);

        public static readonly Color RED_PALE = Color.FromRgb(255, 64, 64);
        public static readonly Color BROWN_WOOD = Color.FromRgb(204, 153, 102);
        public static readonly Color BROWN_WOOD_LIGHT = Color.FromRgb(204, 204, 153);
        public static readonly Color GREY_BLUE = Color.FromRgb(153, 153, 170);
        public static readonly Color GREY_BLUE_DARK = Color.FromRgb(102, 102, 119);
        public static readonly Color GREY_PURPLE = Color.FromRgb(180, 160, 220);
        /// <summary>
        /// The only translucent entry: FromArgb takes alpha first, so an alpha of 200 out of 255
        /// makes white about 78% opaque and lets content behind it show through faintly.
        /// </summary>
        public static readonly Color GREY_TRANSPARENT = Color.FromArgb(200, 255, 255, 255);

        public static readonly Color DEFAULT_BUTTON_CONTROL = Color.FromRgb(221, 221, 221);

    }
}
