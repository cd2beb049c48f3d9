/*
 * Pairs a parsed MathExpression with its evaluated LiteralToken and renders that result as text in
 * the notation the expression asks for. The constructor fills Output from the result's ToString
 * and FormattedOutput from FormatOutput, and SetOutput refreshes both. UpdateResult re-evaluates
 * the expression's postfix tokens and SetResult replaces the result directly.
 */
using MathEngine.DataTypes;
using MathEngine.Eval;
using MathEngine.Functions;
using MathEngine.Tokens;
using MathEngine.Tokens.LiteralTokens;
using MathEngine.TokenDataStructures;

namespace MathEngine
{
    public class MathOutput
    {
        public MathExpression Expression;
        public LiteralToken Result { get; private set; }
        public string Output { get; private set; }
        public string FormattedOutput { get; private set; }

        public MathOutput(MathExpression expression, LiteralToken result)
        {
            this.Expression = expression;
            this.Result = result;
            // Expression and Result must be set before this call, because FormatOutput reads
            // Expression.Notation and Result.Type.
            SetOutput(result.ToString());
        }

        public void SetOutput(string output)
        {
            Output = output;
            FormattedOutput = FormatOutput(output, Expression.Notation);
        }

        /// <summary>
        /// The notation is chosen by the stored Result's type, not by the output string; that
        /// string is returned as is whenever the pair of type and notation has no branch, such as a
        /// Percent with Scientific.
        /// </summary>
        public string FormatOutput(string output, OutputNotation notation)
        {
            string finalResult = output;
            if(Result.Type == SpecificType.Number) // format as number
            {
                // The cast is safe because Type was just checked as Number; the value is then
                // passed as a double to each converter.
                Number number = (Result as NumberLiteralToken).Value;
                if (notation == OutputNotation.Fraction)
                {
                    finalResult = ConvertToFraction.Proc((double)number).ToString();
                }
                else if (notation == OutputNotation.Percentage)
                {
                    finalResult = ConvertToPercentage.Process((double)number);
                }
                else if (notation == OutputNotation.Scientific)
                {
                    finalResult = ConvertToScientific.Process((double)number);
                }
                else if (notation == OutputNotation.Scientific2)
                {
                    finalResult = ConvertToScientific.Process2((double)number);
                }
                else if (notation == OutputNotation.Words)
                {
                    finalResult = ConvertToWord.Process((double)number);
                }
            }
            else if (Result.Type == SpecificType.Qunit) // format as quantity/measurement
            {
                Qunit value = (Result as QunitLiteralToken).Value;
                if (notation == OutputNotation.Fraction)
                {
                    // A quantity in fraction form keeps its unit, since the fraction is written
                    // out with value.Unit.
                    finalResult = ConvertToFraction.Proc(value).ToString(value.Unit);
                }
                else if (notation == OutputNotation.Words)
                {
                    finalResult = ConvertToWord.Process(value);
                }
                else if (notation == OutputNotation.BaseUnits)
                {
                    finalResult = ConvertToBaseUnits.Process(value);
                }
            }
            else if(Result.Type == SpecificType.Percent) // format as percentage
            {
                Percent value = (Result as PercentLiteralToken).Value;
                if (notation == OutputNotation.Decimal)
                {
                    finalResult = ConvertToDecimal.Process(value);
                }
                else if (notation == OutputNotation.Fraction)
                {
                    // Percent values become fractions from their NonPercentValue, so the fraction
                    // shows the plain ratio rather than the percent figure.
                    finalResult = ConvertToFraction.Proc(value.NonPercentValue).ToString();
                }
            }
            return finalResult;
        }

        public void UpdateResult()
        {
            // Works on a DeepClone of the stored postfix tokens, which Injector processes before
            // Evaluator reduces them to one literal.
            var toks = Injector.Do(Expression.PostfixTokens.DeepClone());
            // Output and FormattedOutput are not recomputed here, so SetOutput must be called to
            // bring the text in line with the new result.
            Result = Evaluator.Do(toks);
        }

        public void SetResult(LiteralToken result)
        {
            // Like UpdateResult, this leaves Output and FormattedOutput as they were.
            Result = result;
        }

        public override string ToString()
        {
            return Expression.Text;
        }
    }
}
