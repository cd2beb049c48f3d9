/*
 * Holds a 3D vector literal. The caller must supply the lexeme, and Negate always throws
 * NotSupportedException.
 */
using MathEngine.DataTypes;
using System;

namespace MathEngine.Tokens.LiteralTokens
{
    [System.Serializable]
    public class Vector3DLiteralToken : LiteralToken
    {
        public Vector3D Value;

        public Vector3DLiteralToken(string lexeme, Vector3D value) : base(lexeme, SpecificType.Vector3D)
        {
            Value = value;
        }

        public override void Negate()
        {
            throw new NotSupportedException();
        }
    }
}
