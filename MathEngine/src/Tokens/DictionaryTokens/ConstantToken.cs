/*
 * A dictionary token naming a constant, classed as Identifier/Constant. It carries the literal it
 * stands for in Payload, which can only be set at construction.
 */
using MathEngine.DataTypes;

namespace MathEngine.Tokens.DictionaryTokens
{
    [System.Serializable]
    public class ConstantToken : NamedToken
    {
        public LiteralToken Payload { get; private set; }

        public ConstantToken(string name, LiteralToken payload, bool caseSensitive = false, bool immediatelyTokenize = false, bool favorPreviousMatches = false)
              : base(name, MajorType.Identifier, MinorType.Constant, SpecificType.None, caseSensitive, immediatelyTokenize, favorPreviousMatches)
        {
            Payload = payload;
        }
    }
}
