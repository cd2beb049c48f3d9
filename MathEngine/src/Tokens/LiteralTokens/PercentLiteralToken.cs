/*
 * Holds a Percent literal, defaulting its lexeme to the value's string form.
 */
using MathEngine.DataTypes;
using System;

namespace MathEngine.Tokens.LiteralTokens
{
    [System.Serializable]
    public class PercentLiteralToken : LiteralToken
    {
        public Percent Value;

        public PercentLiteralToken(Percent value) : this(value.ToString(), value) { }

        public PercentLiteralToken(String lexeme, Percent value) : base(lexeme, SpecificType.Percent)
        {
            Value = value;
        }

        public override void Negate()
        {
            // Relies on Percent's unary minus; the lexeme text is not updated.
            this.Value = -this.Value;
        }

        public override string ToString()
        {
            return Value.ToString();
        }
    }
}
