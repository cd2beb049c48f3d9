/*
 * Records a user function definition as a page line, using the definition token's lexeme as text
 * and the fixed result "function".
 */
using MathEngine.Tokens.ScopeTokens;

namespace MathEngine.CalcPadItems
{
    public class FunctionExpressionLine : MathPageLine
    {
        public FunctionDefinitionToken ScopeToken { get; set; }

        public FunctionExpressionLine(FunctionDefinitionToken token, int lineNumber = -1) :
            base(token.Lexeme, "function", MathLineType.FunctionDefinition, lineNumber)
        {
            ScopeToken = token;
        }
    }
}
