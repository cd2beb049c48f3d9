using System;

namespace MathEngine.Tokens.LiteralTokens
{
    /// <summary>
    /// Literal for text; Value is set from the lexeme by this constructor.
    /// </summary>
    [System.Serializable]
    public class StringLiteralToken : LiteralToken
    {
        public String Value;

        public StringLiteralToken(String lexeme) : base(lexeme, SpecificType.String)
        {
            Value = lexeme;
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
