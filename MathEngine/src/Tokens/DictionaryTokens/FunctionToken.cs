/*
 * A dictionary token for a named function. Every constructor forces the Function major type and
 * sets the given minor and specific types over the None values that NamedToken assigns.
 */
using MathEngine.DataTypes;
using MathEngine.Functions;
using System;

namespace MathEngine.Tokens.DictionaryTokens
{
    [System.Serializable]
    public class FunctionToken : NamedToken
    {
        public Function Function;
        public readonly FunctSyntax Syntax;

        public FunctionToken(string name, SpecificType type, MinorType minor, bool caseSensitive = false)
            : base(name, caseSensitive)
        {
            this.TypeMajor = MajorType.Function;
            this.TypeMinor = minor;
            this.Type = type;
        }

        /// <summary>
        /// Differs from the first constructor only in parameter order and is always
        /// case-insensitive. Both of these leave Function null and Syntax at the default value of
        /// FunctSyntax.
        /// </summary>
        public FunctionToken(string name, MinorType minor, SpecificType type)
            : base(name)
        {
            this.TypeMajor = MajorType.Function;
            this.TypeMinor = minor;
            this.Type = type;
        }

        /// <summary>
        /// Full Constructor
        /// </summary>
        public FunctionToken(string name, MinorType minor, SpecificType type, Function function, FunctSyntax syntax = FunctSyntax.FunctionNotation, bool caseSensitive = false) : base(name, caseSensitive)
        {
            this.TypeMajor = MajorType.Function;
            this.TypeMinor = minor;
            this.Type = type;
            this.Function = function;
            this.Syntax = syntax;
        }
    }
}
