/*
 * Scope token for a user variable. It holds the expression text and the evaluated literal, and
 * prints the literal's value according to the specific type.
 */
using MathEngine.DataTypes;
using MathEngine.Tokens.LiteralTokens;
using System;

namespace MathEngine.Tokens.ScopeTokens
{
    [System.Serializable]
    public class VariableToken : ScopeToken
    {
        public LiteralToken Value;

        public VariableToken(string name, string expression, LiteralToken value, SpecificType type) : base(name, expression, MajorType.Identifier, MinorType.Variable, type)
        {
            Value = value;
        }

        /// <summary>
        /// Each branch casts Value with as to the literal class matching Type. Type must agree with
        /// Value's runtime class, or the cast gives null and a NullReferenceException follows. Any
        /// other type falls back to Value.ToString().
        /// </summary>
        public override string ToString()
        {
            if (Type == SpecificType.Number)
            {
                return (Value as NumberLiteralToken).Value.ToString();
            }
            else if (Type == SpecificType.Qunit)
            {
                return (Value as QunitLiteralToken).Value.ToString();
            }
            else if (Type == SpecificType.Bool)
            {
                return (Value as BoolLiteralToken).Value.ToString();
            }
            else if (Type == SpecificType.Vector2D)
            {
                return (Value as Vector2DLiteralToken).Value.ToString();
            }
            else if (Type == SpecificType.Vector3D)
            {
                return (Value as Vector3DLiteralToken).Value.ToString();
            }
            else if (Type == SpecificType.String)
            {
                return (Value as StringLiteralToken).Value.ToString();
            }
            else
            {
                return Value.ToString();
            }
        }
    }
}
