/*
 * Scope token for a reserved variable that has no expression and holds its current literal value.
 */
using MathEngine.DataTypes;

namespace MathEngine.Tokens.ScopeTokens
{
    [System.Serializable]
    public class ReservedVariableToken : ScopeToken
    {
        public LiteralToken Value;

        public ReservedVariableToken(string name, LiteralToken value, SpecificType type) : base(name, null, MajorType.Identifier, MinorType.ReservedVariable, type) 
        {
            Value = value;
            // Undoes the true value that ScopeToken sets for CaseSensitive.
            CaseSensitive = false;
        }
    }
}
