using System;

namespace MathEngine.Tokens.LiteralTokens
{
    /// <summary>
    /// Literal for text; Value is never set by this constructor, so it stays null until assigned.
    /// </summary>
    [System.Serializable]
    public class StringLiteralToken : LiteralToken
    {
        public String Value;

        public StringLiteralToken(String lexeme) : base(lexeme, SpecificType.String)
        {

        }

        /// <summary>
        /// Strings cannot be negated.
        /// </summary>
        public override void Negate()
        {
            throw new NotSupportedException();
        }
    }
}
