/*
 * Line holding a loop's single numeric result: the Number's ToString text becomes the shown
 * result, and the type is LoopExpression, as for LoopLine.
 */
using MathEngine.DataTypes;
using MathEngine.TokenDataStructures;

namespace MathEngine.MCalc
{
    public class SummationLine : MathLine
    {
        public TokenList SourceTokens { get; private set; }

        public SummationLine(string text, TokenList sourceTokens, Number result) : base(text, result.ToString(), MathLineType.LoopExpression)
        {
            SourceTokens = sourceTokens;
        }
    }
}
