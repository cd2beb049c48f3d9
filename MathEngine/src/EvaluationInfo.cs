/*
 * Holds the source, token lists and result of one evaluation, and turns the result into display
 * text. SetOutput needs ResultToken and OutputNotation to be set first. It starts from the token's
 * own text and replaces it only in two cases: a Number result shown as a fraction, percentage,
 * scientific or word notation, or a Percent result shown as a decimal.
 */
using System;
using System.Linq;
using MathEngine.DataTypes;
using MathEngine.Functions;
using MathEngine.Tokens.LiteralTokens;

namespace MathEngine
{
    /// <summary>
    /// Contains all of the lexical details from an evaluation.
    /// </summary>
    public class EvaluationInfo
    {
        public string SourceText;
        public char[] SourceArray;

        public TokenDataStructures.TokenList LexTokens;
        public TokenDataStructures.TokenList PostfixTokens;
        public TokenDataStructures.TokenList InjectTokens;

        public Tokens.LiteralToken ResultToken;

        public string Output;

        public OutputNotation OutputNotation;

        public void SetOutput()
        {
            // The token's own text is the fallback, kept for any other type or notation,
            // Unspecified included.
            Output = ResultToken.ToString();

            if (ResultToken.Type == SpecificType.Number)
            {
                // A Number-typed result is read as a NumberLiteralToken, and its value is passed
                // to each converter as a double.
                Number result = (ResultToken as NumberLiteralToken).Value;

                if (OutputNotation == OutputNotation.Fraction)
                {
                    Output = ConvertToFraction.Proc((double)result).ToString();
                }
                else if (OutputNotation == OutputNotation.Percentage)
                {
                    Output = ConvertToPercentage.Process((double)result);
                }
                else if (OutputNotation == OutputNotation.Scientific)
                {
                    Output = ConvertToScientific.Process((double)result);
                }
                else if (OutputNotation == OutputNotation.Scientific2)
                {
                    Output = ConvertToScientific.Process2((double)result);
                }
                else if (OutputNotation == OutputNotation.Words)
                {
                    Output = ConvertToWord.Process((double)result);
                }
                
            }
            else if (ResultToken.Type == SpecificType.Percent)
            {
                // A Percent result can only be rewritten as a decimal; any other notation keeps
                // the token's text.
                Percent result = (ResultToken as PercentLiteralToken).Value;

                if (OutputNotation == OutputNotation.Decimal)
                {
                    Output = ConvertToDecimal.Process(result);
                }
            }
        }
    }
}
