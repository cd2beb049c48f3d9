/*
 * Wraps a whole comment line as a Comment-typed page line. Its token list holds one comment token
 * spanning the entire source text, paired with 0.
 */
using MathEngine.CalcPadItems;
using MathEngine.TokenDataStructures;
using MathEngine.Tokens;

namespace MathEngine.CalcPadItems
{
    class CommentLine : MathPageLine
    {
        public CommentLine(string sourceText) : base(sourceText, "comment", MathLineType.Comment)
        {
            LexTokens = new TokenList {{new Token(sourceText, SpecificType.Comment, MinorType.Other, MajorType.Comment), 0}};
        }
    }
}
