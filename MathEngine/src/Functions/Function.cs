using MathEngine.DataTypes;
using MathEngine.Tokens.LiteralTokens;
using System;

namespace MathEngine.Functions
{
    /// <summary>
    /// Info about generic function that can be of any specific function type.
    /// </summary>
    [Serializable]
    public class Function
    {
        /// <summary>
        /// Determines order of operations at runtime.
        /// </summary>
        public int Precedence;
        /// <summary>
        /// Amount of input expected.
        /// </summary>
        public readonly ParamAmount ParamType;
        /// <summary>
        /// Expected output type of a function.
        /// </summary>
        public readonly ReturnType ReturnType;
        /// <summary>
        /// Name of function.
        /// </summary>
        public readonly FunctionName Name;

        /// <summary>
        /// A static flag, so it applies to every function in the process.
        /// </summary>
        public static bool UseBitwiseAsLogic;

        public Function(int precedence = 1, ParamAmount paramType = ParamAmount.Unary, ReturnType returnType = ReturnType.Unspecified, FunctionName functionName = FunctionName.Unspecified)
        {
            // Precedence is the only mutable part; the other fields are fixed once constructed.
            Precedence = precedence;
            ParamType = paramType;
            ReturnType = returnType;
            Name = functionName;
        }
        /// <summary>
        /// Defines a basic function with default values for precedence and basic input type. Return type as well as function name is unspecified.
        /// </summary>
        /// <param name="paramType"></param>
        public Function(ParamAmount paramType)
        {
            // Same defaults as the general constructor: precedence 1, with return type and name
            // unspecified.
            Precedence = 1;
            ParamType = paramType;
            ReturnType = ReturnType.Unspecified;
            Name = FunctionName.Unspecified;
        }
    }
}
