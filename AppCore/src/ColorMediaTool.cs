/*
 * Supplies WPF (System.Windows.Media) colors in three ways: fixed opaque RGB fields, an integer
 * index mapped to a ten-color palette with a brush wrapper, and a case-insensitive lookup by name.
 * All members are static and share no mutable state, so they can be called in any order.
 */
using System.Windows.Media;

namespace AppCore
{
    public class ColorMediaTool
    {
        /// <summary>
        /// Color.FromRgb sets alpha to 255, so every field here is fully opaque. The RGB values
        /// from Sky down match those of the like-named fields in ColorDrawTool, which uses
        /// System.Drawing colors instead.
        /// </summary>
        public static readonly Color Red        = Color.FromRgb(255, 0, 0);
        public static readonly Color Green      = Color.FromRgb(0, 255, 0);
        public static readonly Color Blue       = Color.FromRgb(0, 0, 255);
        public static readonly Color Black      = Color.FromRgb(0, 0, 0);
        public static readonly Color White      = Color.FromRgb(255, 255, 255);

        public static readonly Color Sky = Color.FromRgb(128, 255, 0);
        public static readonly Color Sky2 = Color.FromRgb(170, 170, 255);

        public static readonly Color Purple = Color.FromRgb(255, 51, 204);

        public static readonly Color RedPale=Color.FromRgb(255, 64, 64);

        public static readonly Color BrownWood =  Color.FromRgb(204, 153, 102);
        public static readonly Color BrownWoodLight = Color.FromRgb(204, 204, 153);


        public static readonly Color GrayBlue = Color.FromRgb(153, 153, 170);
        public static readonly Color GrayBlueDark = Color.FromRgb(102, 102, 119);



        // WPF media.
        public static Color ColorSequence(int x)
        {
            // Indexes 0 to 9 each pick a different palette color. Any other value, negative or
            // above 9, falls through to Pink, so ColorSequence(10) returns the same color as
            // ColorSequence(0).
            switch (x)
            {
                case 0:  return Colors.Pink;
                case 1:  return Colors.DarkSlateBlue;
                case 2:  return Colors.Blue;
                case 3:  return Colors.Green;
                case 4:  return Colors.Red;
                case 5:  return Colors.Orange;
                case 7:  return Colors.Yellow;
                case 6:  return Colors.Violet;
                case 8:  return Colors.Cyan;
                case 9:  return Colors.SkyBlue;
                default: return Colors.Pink;

            }
        }

        public static SolidColorBrush BrushSequence(int x)
        {
            // A new brush is built on every call, so each caller gets its own instance and
            // changing one brush leaves the others untouched.
            return new SolidColorBrush(ColorSequence(x));
        }

        public static Color GetColor(string name)
        {
            // ToLower makes the match case-insensitive, so "Red" and "RED" both give Red.
            // Surrounding spaces are not trimmed, so " red" misses, and a null name throws before
            // the switch. Unknown names give Gray, the same as "gray", so a caller cannot tell a
            // miss from a match.
            switch (name.ToLower())
            {
                case "black": return Colors.Black;
                case "white": return Colors.White;
                case "gray": return Colors.Gray;
                case "red": return Colors.Red;
                case "blue": return Colors.Blue;
                case "green": return Colors.Green;
                case "orange": return Colors.Orange;
                case "yellow": return Colors.Yellow;
                case "cyan": return Colors.Cyan;
                case "pink": return Colors.Pink;
                case "purple": return Colors.Purple;
                case "violet": return Colors.Violet;
                case "magenta": return Colors.Magenta;
                case "brown": return Colors.Brown;
                case "gold": return Colors.Gold;
                case "silver": return Colors.Silver;
                case "slateblue": return Colors.SlateBlue;
                case "slate": case "slategray": return Colors.SlateGray;
                case "indigo": return Colors.Indigo;
                case "lightblue": return Colors.LightBlue;
                case "steel": case "steelblue": return Colors.SteelBlue;
                case "sky": case "skyblue": return Colors.SkyBlue;
                case "snow": return Colors.Snow;
                default: return Colors.Gray;
            }
        }
    }
}
