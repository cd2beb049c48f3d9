/*
 * Holds a Qunit literal, defaulting its lexeme to the value's string form and delegating negation
 * and printing to the Qunit.
 */
using MathEngine.DataTypes;

namespace MathEngine.Tokens.LiteralTokens
{
    [System.Serializable]
    public class QunitLiteralToken : LiteralToken
    {
        public Qunit Value;

        public QunitLiteralToken(Qunit value) : this(value.ToString(), value) { }

        public QunitLiteralToken(string lexeme, Qunit value) : base(lexeme, SpecificType.Qunit) 
        {
            Value = value;
        }

        public override void Negate()
        {
            // The Qunit's own Negate does the work; the lexeme is unchanged.
            Value.Negate();
        }

        public override string ToString()
        {
            return Value.ToString();
        }
    }
}
