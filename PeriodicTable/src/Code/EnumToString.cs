/*
 * Turns an ElementGroup value into a display label through two static switch methods that share
 * most labels and differ only in how they name the rare-earth series and other metals.
 */
namespace PeriodicTable.Code {
    public class EnumToString {
        /// <summary>
        /// Coarser labels: LanthanideSeries and ActinideSeries fall through to one shared "Rare
        /// Earth Element" case, and any value not listed reaches default and returns "Unknown".
        /// </summary>
        public static string ElementGroupToString(ElementGroup x) {
            switch (x) {
                case ElementGroup.LanthanideSeries:
                case ElementGroup.ActinideSeries:
                    return "Rare Earth Element";
                case ElementGroup.AlkaliMetal:
                    return "Alkali Metal";
                case ElementGroup.AlkalineEarthMetal:
                    return "Alkaline Earth Metal";
                case ElementGroup.Halogen:
                    return "Halogen";
                case ElementGroup.Metalloid:
                    return "Metalloid";
                case ElementGroup.NonMetal:
                    return "Non-metal";
                case ElementGroup.NobleGas:
                    return "Noble Gas";
                case ElementGroup.OtherMetal:
                    return "Other Metal";
                case ElementGroup.TransitionMetal:
                    return "Transition Metal";
                default:
                    return "Unknown";
            }
        }

        /// <summary>
        /// Finer labels: the two series get separate names and OtherMetal reads "Post-transition
        /// Metal", so OtherMetal gives "Other Metal" from the first method but "Post-transition
        /// Metal" here, and unlisted values still give "Unknown".
        /// </summary>
        public static string ElementGroupToString2(ElementGroup x) {
            switch (x) {
                case ElementGroup.ActinideSeries:
                    return "Actinide Metal";
                case ElementGroup.LanthanideSeries:
                    return "Lanthanide Metal";
                case ElementGroup.AlkaliMetal:
                    return "Alkali Metal";
                case ElementGroup.AlkalineEarthMetal:
                    return "Alkaline Earth Metal";
                case ElementGroup.Halogen:
                    return "Halogen";
                case ElementGroup.Metalloid:
                    return "Metalloid";
                case ElementGroup.NonMetal:
                    return "Non-metal";
                case ElementGroup.NobleGas:
                    return "Noble Gas";
                case ElementGroup.OtherMetal:
                    return "Post-transition Metal";
                case ElementGroup.TransitionMetal:
                    return "Transition Metal";
                default:
                    return "Unknown";
            }
        }
    }

}
