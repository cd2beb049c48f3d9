/*
 * A dictionary token for a user-defined function, named after the function, always case-sensitive,
 * and holding a reference to the function object.
 */
using MathEngine.DataTypes;
using MathEngine.Functions;
using System;

namespace MathEngine.Tokens.DictionaryTokens
{
    [System.Serializable]
    public class CustomFunctionToken : NamedToken
    {
        public FunctionUserDefined Function;

        public CustomFunctionToken(FunctionUserDefined function)
              : base(function.Name, MajorType.Function, MinorType.Custom, SpecificType.CustomFunction, caseSensitive: true)
        {
            this.Function = function;
        }
    }
}
