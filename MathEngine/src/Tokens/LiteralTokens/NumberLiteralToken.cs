/*
 * Adds display conversions to the number literal. ToFraction and ToScientific pass the value as a
 * double to conversion functions, and ToPercentage scales it by 100.
 */
using MathEngine.DataTypes;

namespace MathEngine.Tokens.LiteralTokens
{
    /// <summary>
    /// This class is used to represent a number.
    /// </summary>
    [System.Serializable]
    public class NumberLiteralToken : LiteralToken
    {
        /// <summary>
        /// The number value.
        /// </summary>
        public Number Value;

        public NumberLiteralToken(Number value) : this(value.ToString(), value) { }

        public NumberLiteralToken(string lexeme, Number value) : base(lexeme, SpecificType.Number)
        {
            Value = value;
        }

        public override void Negate()
        {
            // Negation multiplies by a Number made from -1, so the sign change uses Number's own
            // arithmetic.
            this.Value = this.Value * (Number)(-1d);
        }

        public Fraction ToFraction()
        {
            return Functions.ConvertToFraction.Proc( (double) this.Value);
        }

        public string ToPercentage()
        {
            // 0.25 becomes 25; the text carries no percent sign.
            var output = this.Value * (Number)100d;
            return string.Format("{0}", output);
        }

        public string ToScientific()
        {
            return Functions.ConvertToScientific.Process((double)this.Value);
        }

        public override string ToString()
        {
            return Value.ToString();
        }
    }
}
