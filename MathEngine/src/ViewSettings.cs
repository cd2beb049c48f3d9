/*
 * Per-instance display options for rounding, digit grouping, variable labels and the glyphs shown
 * for multiplication and division. The two lookups return a glyph's position in its option array.
 * Clone and Reset each copy or restore only part of the fields.
 */
namespace MathEngine
{
    /// <summary>
    /// Class containing settings relating to viewing math input/output.
    /// </summary>
    public class ViewSettings
    {
        public RoundMode RoundMode = RoundMode.Chop;
        public int RoundPrecision = 6;
        public bool UseCommas = true;
        public string VariableOutputPrefix = "ᵥₐᵣ ";
        public string VariableOutput = "variable";

        public string AsteriskKey = "∗";
        public string ForwardSlashKey = "/";

        public string[] AsteriskKeyOptions = new string[5] { "*", "∗", "⋅", "•", "×" };
        public string[] ForwardSlashKeyOptions = new string[] { "/", "÷" };

        /// <summary>
        /// Uses an exact, case-sensitive match and returns the first matching index, or -1 when x
        /// is absent; for example, "×" gives 4 and "x" gives -1.
        /// </summary>
        public int GetAsteriskKeyOptionsIndex(string x)
        {
            for (int i = 0; i < AsteriskKeyOptions.Length; i++)
            {
                if(x == AsteriskKeyOptions[i])
                {
                    return i;
                }
            }

            return -1;
            
        }

        public int GetForwardSlashKeyOptionsIndex(string x)
        {
            for (int i = 0; i < ForwardSlashKeyOptions.Length; i++)
            {
                if (x == ForwardSlashKeyOptions[i])
                {
                    return i;
                }
            }

            return -1;
        }

        public ViewSettings Clone()
        {
            // The variable-label fields and the option arrays are not copied, so the clone gets
            // their initializer values.
            return new ViewSettings
            {
                RoundMode = RoundMode,
                RoundPrecision = RoundPrecision,
                UseCommas = UseCommas,
                AsteriskKey = AsteriskKey,
                ForwardSlashKey = ForwardSlashKey,
            };
        }

        public void Reset()
        {
            // Restores only the rounding and comma settings to their initializer values; the glyph
            // and label fields keep their current values.
            this.RoundMode = RoundMode.Chop;
            RoundPrecision = 6;
            UseCommas = true;
        }
    }
}
