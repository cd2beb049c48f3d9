/*
 * Holds a PhysicalQuantity as a literal value, defaulting its lexeme to the quantity's string form
 * and printing as the quantity.
 */
using MathEngine.DataTypes;
using System;

namespace MathEngine.Tokens.LiteralTokens
{
    [System.Serializable]
    public class PhysicalQuantityLiteralToken : LiteralToken
    {
        public PhysicalQuantity PhysicalQuantity;

        public PhysicalQuantityLiteralToken(PhysicalQuantity q) : this(q.ToString(), q) { }
        
        public PhysicalQuantityLiteralToken(string lexeme, PhysicalQuantity q) : base(lexeme, SpecificType.PhysicalQuantityType)
        {
            PhysicalQuantity = q;
        }

        public override void Negate()
        {
            // Negation flips the sign of the quantity's Fingerprint value rather than replacing
            // the quantity.
            PhysicalQuantity.Fingerprint *= -1;
        }

        public override string ToString()
        {
            return PhysicalQuantity.ToString();
        }
    }
}
