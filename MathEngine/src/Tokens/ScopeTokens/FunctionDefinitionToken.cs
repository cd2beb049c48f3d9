/*
 * Scope token for a user-defined function, taking its name and expression from the
 * FunctionUserDefined and keeping both that function and a ScopeList.
 */
using MathEngine.DataTypes;
using MathEngine.Functions;
using MathEngine.TokenDataStructures;
using System;

namespace MathEngine.Tokens.ScopeTokens
{
    [System.Serializable]
    public class FunctionDefinitionToken : ScopeToken
    {
        public FunctionUserDefined Function;
        public ScopeList Scope;

        public FunctionDefinitionToken(FunctionUserDefined function, ScopeList scope)
           : base(function.Name, function.Expression, MajorType.Function, MinorType.FunctionNotation, SpecificType.UserDefinedFunction)
        {
            Function = function;
            Scope = scope;
        }
    }
}
