using MathEngine.Tokens;
using MathEngine.TokenDataStructures;
using System;

namespace MathEngine.CalcPadItems
{
    /// <summary>
    /// A CalcPad line of text input and its' output.
    /// </summary>
    public class MathPageLine
    {
        /// <summary>
        /// Usage of the line.
        /// </summary>
        public MathLineType Type { get; protected set; }
        /// <summary>
        /// The text input part of the line.
        /// </summary>
        public string Text { get; set; }
        /// <summary>
        /// The list of lex tokens contained in the text. Can be null always. Not sure if it will ever be used.
        /// </summary>
        public TokenList LexTokens { get; set; }
        /// <summary>
        /// Any error messages.
        /// </summary>
        public string Error { get; set; }
        /// <summary>
        /// A string value that will be this lines output.
        /// </summary>
        public string Result = "";
        /// <summary>
        /// The <see cref="QuantityType"/> of the result.
        /// </summary>
        public QuantityType OutputDimension = QuantityType.None;
        /// <summary>
        /// Line Number starting at 1.
        /// </summary>
        public int LineNumber;
        /// <summary>
        /// Stores how the result should be formatted.
        /// </summary>
        public OutputType OutputType;

        /// <summary>
        /// Creates a <see cref="MathPageLine"/> with a <paramref name="text"/>, <paramref name="result"/>, and <paramref name="type"/>. Also, can provide a <paramref name="lineNumber"/>.
        /// </summary>
        /// <param name="text"></param>
        /// <param name="result"></param>
        /// <param name="type"></param>
        /// <param name="lineNumber"></param>
        public MathPageLine(string text, string result, MathLineType type, int lineNumber = -1)
        {
            // Takes no MathOutput, so it has no link to the evaluated token.
            Text = text;
            Result = result;
            Type = type;
            LineNumber = lineNumber;
        }

        public string ToStringInput()
        {
            return Text;
        }

        public string ToStringOutput()
        {
            return Result;
        }

        /// <summary>
        /// Displays <see cref="ToStringInput"/> " = " <see cref="ToStringOutput"/>.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            string input = ToStringInput();
            string output = ToStringOutput();
            // Uses the non-short-circuit "&", so both comparisons run. A null text or result is
            // not equal to "", so it still produces "null = ..." style output.
            if (input != "" & output != "")
            {
                return ToStringInput() + " = " + ToStringOutput();
            }
            else { return ""; }
        }
    }
}
