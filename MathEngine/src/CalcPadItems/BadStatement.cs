/*
 * Represents a page line that could not be evaluated, keeping its text, result string, an error
 * message and any tokens already produced.
 */
using MathEngine.CalcPadItems;
using MathEngine.TokenDataStructures;

namespace MathEngine.CalcPadItems
{
    class BadStatement : MathPageLine
    {
        public readonly string Message;

        public BadStatement(string text, string result, string message, TokenList tokens = null)
            : base(text, result, MathLineType.Bad)
        {
            Message = message;
            LexTokens = tokens;
        }
    }
}
