/*
 * A dictionary token for a number word that takes its name from the NumberWord object and keeps
 * that object. Callers choose the minor and specific types and the matching flags.
 */
using MathEngine.DataTypes;

namespace MathEngine.Tokens.DictionaryTokens
{
    [System.Serializable]
    public class NumberWordToken : NamedToken
    {
        public readonly NumberWord NumberWord;

        public NumberWordToken(NumberWord numberWord, MinorType minor, SpecificType type, bool caseSensitive = false, bool immediatelyTokenize = false, bool favorPreviousMatches = false)
            : base(numberWord.Name, MajorType.NumberWord, minor, type, caseSensitive, immediatelyTokenize, favorPreviousMatches)
        {
            NumberWord = numberWord;
        }
    }
}
