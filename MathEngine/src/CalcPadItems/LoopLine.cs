/*
 * Represents a loop line that produced a list of 2D vectors, keeping both the source tokens and
 * the vectors.
 */
using MathEngine.DataTypes;
using MathEngine.TokenDataStructures;
using System.Collections.Generic;

namespace MathEngine.CalcPadItems
{
    public class LoopLine : MathPageLine
    {
        public TokenList SourceTokens { get; private set; }
        public List<Vector2D> Results { get; private set; }

        public LoopLine(string sourceText, TokenList sourceTokens, List<Vector2D> results)
            : base(sourceText, "array", MathLineType.LoopExpression)
        {
            this.Results = results;
            this.SourceTokens = sourceTokens;

            // Replaces the "array" result passed to the base with a count summary, so three
            // vectors give "3 stored vectors."; a null list gives a fixed message instead of
            // throwing.
            if (this.Results != null)
                Result = Results.Count.ToString() + " stored vectors.";
            else Result = "Results are null";
        }
    }
}
