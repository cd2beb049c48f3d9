/*
 * Holds a Fraction literal, defaulting its lexeme to the fraction's string form.
 */
using MathEngine.DataTypes;
using System;

namespace MathEngine.Tokens.LiteralTokens
{
    [System.Serializable]
    public class FractionLiteralToken : LiteralToken
    {
        public Fraction Value;

        public FractionLiteralToken(Fraction value) : this(value.ToString(), value) { }

        public FractionLiteralToken(String lexeme, Fraction value) : base(lexeme, SpecificType.Fraction)
        {
            Value = value;
        }

        /// <summary>
        /// Fractions cannot be negated through this token: callers get NotSupportedException, so
        /// code that negates literals must handle or avoid this type.
        /// </summary>
        public override void Negate()
        {
            throw new NotSupportedException();
        }

        public override string ToString()
        {
            return Value.ToString();
        }
    }
}
