/*
 * Declares small byte-backed enums for colour names, a three-step size and syntax-highlighting
 * modes, each member given an explicit value starting at zero so the stored numbers stay fixed.
 */
namespace AppCore
{
    public enum ColorName : byte
    {
        SlateGray1 = 0,
        SlateGray2 = 1,
        SlateGray3 = 2,
        Pink = 3,
        Orange = 4,
        Green = 5,
        Green2 = 6,
        RoyalBlue = 7,
        SkyBlue = 8,
        Orchid = 9,
        Violet = 10,
        White = 11,
        Black = 12,
        Light = 13,
        Dark = 14
    }

    public enum Size : byte
    {
        Small = 0,
        Medium = 1,
        Large = 2
    }

    public enum SyntaxHighlightMode : byte
    {
        Off = 0,
        Standard = 1,
        FunctionsVsData = 2,
        Literals = 3,
        Terms = 4,
        ErrorOnly = 5
    }
}
