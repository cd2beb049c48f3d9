/*
 * Small string helpers for editing expressions: inserting text at a caret and wrapping text in
 * parentheses with an optional prefix or suffix.
 */
namespace MathEngine.Tools
{
    public class ExpressionTool
    {
        /// <summary>
        /// The caret must be from 0 to the text length, otherwise Insert throws.
        /// </summary>
        public static string AddTextToExpressionAtCaret(string originalText, string addedText, int caretIndex)
        {
            return originalText.Insert(caretIndex, addedText);
        }

        /// <summary>
        /// Encloses an expression in parentheses.
        /// </summary>
        public static string EncloseExpression(string text)
        {
            return EncloseExpression(text, null, AppendType.None);
        }

        /// <summary>
        /// Encloses an expression in parentheses.
        /// </summary>
        public static string EncloseExpression(string text, string append, AppendType appendType)
        {
            text = "(" + text + ")";

            // With "sin" in front, "x+1" becomes "sin(x+1)", while AppendType.None leaves "(x+1)".
            if (appendType == AppendType.Front)
                text = append + text;
            else if (appendType == AppendType.Back)
                text = text + append;

            return text;
        }
    }
}
