/*
 * Holds one evaluated expression: its source text, the tokens as lexed, the postfix tokens and the
 * requested output notation. The constructor only stores what it is given, and PostfixTokens may
 * be null, as the line evaluator in MathX passes.
 */
using MathEngine.Tokens;
using MathEngine.TokenDataStructures;

namespace MathEngine
{
    public class MathExpression
    {
        public OutputNotation
            Notation;

        public string
            Text { get; set; }

        public TokenList
            LexedTokens { get; private set; }

        public TokenList
            PostfixTokens { get; private set; }

        public MathExpression(string text, TokenList lexedTokens, TokenList parsedTokens, OutputNotation notation)
        {
            Text = text;
            LexedTokens = lexedTokens;
            PostfixTokens = parsedTokens;
            Notation = notation;
        }
    }
}
