using MathEngine.TokenDataStructures;
using MathEngine.Tools;

namespace MathEngine.MCalc
{
    /// <summary>
    /// A <see cref="MathLine"/> with errorneous Input, which usually applies to inputs that present compilation errors.
    /// </summary>
    class BadStatement : MathLine
    {
        /// <summary>
        /// The exception message of a failed line. Result holds the display placeholder passed by
        /// the caller.
        /// </summary>
        public readonly string Message;

        /// <summary>
        /// The line number is always -1, and the type is always MathLineType.Bad.
        /// </summary>
        public BadStatement(string text, string result, string message, TokenList tokens = null)
            : base(text, result, MathLineType.Bad, -1)
        {
            Message = message;
            LexTokens = tokens;
        }
    }
}
