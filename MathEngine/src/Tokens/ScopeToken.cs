/*
 * Base for scope-tracked named tokens. Names are case-sensitive, Expression keeps the given
 * expression text, and GeneralTokenType is changed from Dictionary to Scope.
 */
using MathEngine.DataTypes;
using System;

namespace MathEngine.Tokens
{
    [System.Serializable]
    public abstract class ScopeToken : NamedToken
    {
        public string Expression;

        public ScopeToken(string name, string expression, MajorType major, MinorType minor, SpecificType type)
            : base(name, major, minor, type, caseSensitive: true)
        {
            Expression = expression;
            this.GeneralTokenType = GeneralTokenType.Scope;
        }
    }
}
