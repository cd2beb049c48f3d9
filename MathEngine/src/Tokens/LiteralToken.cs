/*
 * Base for literal value tokens: all are Data/Quanta with the Literal general type, and each
 * subclass must supply Negate.
 */
using MathEngine.DataTypes;

namespace MathEngine.Tokens
{
    [System.Serializable]
    public abstract class LiteralToken : Token
    {
        public abstract void Negate();

        public LiteralToken(string lexeme, SpecificType type) : base(lexeme, type, MinorType.Quanta, MajorType.Data) 
        {
            this.GeneralTokenType = GeneralTokenType.Literal;
        }
    }
}
