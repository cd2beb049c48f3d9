/*
 * Holds a boolean literal whose default lexeme is the value's ToString, True or False, and whose
 * Negate flips the stored value in place.
 */
using MathEngine.DataTypes;
using System;

namespace MathEngine.Tokens.LiteralTokens
{
    [System.Serializable]
    public class BoolLiteralToken : LiteralToken
    {
        public Boolean Value;

        public BoolLiteralToken(Boolean value) : this(value.ToString(), value) { }

        public BoolLiteralToken(String lexeme, Boolean value) : base(lexeme, SpecificType.Bool)
        {
            Value = value;
        }

        /// <summary>
        /// Negating changes Value only; the lexeme keeps the original text.
        /// </summary>
        public override void Negate()
        {
            if(Value == true) { Value = false; }
            else { Value = true; }
        }

        public override string ToString()
        {
            return Value.ToString();
        }
    }
}
