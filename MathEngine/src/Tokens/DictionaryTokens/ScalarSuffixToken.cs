/*
 * A dictionary token whose name comes from a ScalarSuffix, classed under the Suffix major type and
 * keeping the suffix object. Minor and specific types and the matching flags come from the caller.
 */
using MathEngine.DataTypes;

namespace MathEngine.Tokens.DictionaryTokens
{
    [System.Serializable]
    public class ScalarSuffixToken : NamedToken
    {
        public readonly ScalarSuffix Suffix;

        public ScalarSuffixToken(ScalarSuffix suffix, MinorType minor, SpecificType type, bool caseSensitive = false, bool immediatelyTokenize = false, bool favorPreviousMatches = false)
            : base(suffix.Name, MajorType.Suffix, minor, type, caseSensitive, immediatelyTokenize, favorPreviousMatches)
        {
            Suffix = suffix;
        }
    }
}
