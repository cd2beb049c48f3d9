/*
 * Page line for a user-defined function definition: it keeps the definition token, uses the
 * token's lexeme as its text and always shows "function" as result.
 */
using MathEngine.DataTypes;
using MathEngine.Tokens;
using MathEngine.Tokens.ScopeTokens;
using MathEngine.TokenDataStructures;

namespace MathEngine.MCalc
{
    public class FunctionExpressionLine : MathLine
    {
        public FunctionDefinitionToken ScopeToken { get; set; }

        public FunctionExpressionLine(FunctionDefinitionToken token, int lineNumber = -1) : base(token.Lexeme, "function", MathLineType.FunctionDefinition, lineNumber)
        {
            ScopeToken = token;
        }
    }
}
