/*
 * Maps a notation phrase to an OutputNotation value, ignoring case and any first word before a
 * space; unrecognized text throws NotSupportedException.
 */
using System;

namespace MathEngine
{
    public static class EnumFromString
    {
        public static OutputNotation DetermineOutputNotation(string notation)
        {
            // Everything up to the first space is dropped, so "to decimal" becomes "decimal"; with
            // no space IndexOf gives -1 and the whole string is kept, and a null argument throws
            // here.
            notation = notation.Substring(notation.IndexOf(' ') + 1);
            switch (notation.ToLower())
            {
                case "decimal":
                    {
                        return OutputNotation.Decimal;
                    }
                case "fraction":
                    {
                        return OutputNotation.Fraction;
                    }
                case "percentage":
                case "percent":
                    {
                        return OutputNotation.Percentage;
                    }
                case "scientific":
                    {
                        return OutputNotation.Scientific;
                    }
                // Because only the first word is removed, "scientific notation" alone reduces to
                // "notation" and throws, while "to scientific notation" matches; "base units"
                // behaves alike.
                case "scientific notation":
                    {
                        return OutputNotation.Scientific2;
                    }
                case "words":
                    {
                        return OutputNotation.Words;
                    }
                case "base units":
                    {
                        return OutputNotation.BaseUnits;
                    }
                default:
                    {
                        throw new NotSupportedException("Notation not supported or string not recognized.");
                    }
            }
        }
    }
}
