/*
 * Holds a 2D vector literal. The caller must supply the lexeme, and Negate always throws
 * NotSupportedException.
 */
using MathEngine.DataTypes;
using System;

namespace MathEngine.Tokens.LiteralTokens
{
    [System.Serializable]
    public class Vector2DLiteralToken : LiteralToken
    {
        public Vector2D Value;

        public Vector2DLiteralToken(string lexeme, Vector2D value) : base(lexeme, SpecificType.Vector2D)
        {
            Value = value;
        }

        public override void Negate()
        {
            throw new NotSupportedException();
        }
    }
}
