/*
 * Represents a summation line as a LoopExpression page line whose result is the summed Number's
 * string, alongside its source tokens.
 */
using MathEngine.DataTypes;
using MathEngine.TokenDataStructures;

namespace MathEngine.CalcPadItems
{
    public class SummationLine : MathPageLine
    {
        public TokenList SourceTokens { get; private set; }

        public SummationLine(string text, TokenList sourceTokens, Number result) 
            : base(text, result.ToString(), MathLineType.LoopExpression, -1)
        {
            SourceTokens = sourceTokens;
        }
    }
}
