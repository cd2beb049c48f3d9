using MathEngine.DataTypes;
using MathEngine.TokenDataStructures;
using System.Collections.Generic;

namespace MathEngine.MCalc
{
    /// <summary>
    /// <para>Contains a 2d result with a <see cref="List{Vector2D}"/> that represents points.</para>
    /// <para>See what content is stored in each <see cref="Vector2D"/>, such as loop number and y value.</para>
    /// </summary>
    public class LoopLine : MathLine
    {
        public TokenList SourceTokens { get; private set; }
        public List<Vector2D> Results { get; private set; }

        /// <summary>
        /// The base receives the placeholder "array", which is replaced right away by the count
        /// message.
        /// </summary>
        public LoopLine(string sourceText, TokenList sourceTokens, List<Vector2D> results) : base(sourceText, "array", MathLineType.LoopExpression)
        {
            Results = results;
            SourceTokens = sourceTokens;
            // A null list is reported as text rather than throwing.
            if (Results != null)
            {
                Result = Results.Count.ToString() + " stored vectors.";
            }
            else
            {
                Result = "Results are null";
            }
        }

    }
}
