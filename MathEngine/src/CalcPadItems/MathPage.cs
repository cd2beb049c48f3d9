using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using MathEngine.MCalc;
using System.Text.RegularExpressions;
using MathEngine.TokenDataStructures;
using MathEngine.DataTypes;
using MathEngine.Tools;
using MathEngine.Tokens;
using MathEngine.Tokens.LiteralTokens;

namespace MathEngine.CalcPadItems
{
    /// <summary>
    /// A page of CalcPad which contains a list of <see cref="MathPageLine"/> which holds all of the necessary information.
    /// <para>Includes input and results.</para>
    /// </summary>
    public class MathPage : List<MathPageLine>
    {
        #region Properties

        /// <summary>
        /// Source input texts of the page.
        /// </summary>
        public string Text;

        /// <summary>
        /// Deprecated. Original source input texts split by "\r\n".
        /// <para>May contain nulls and any other characters.</para>
        /// </summary>
        public string[] TextArray;

        /// <summary>
        /// Dictionary of named tokens such as variables, functions.
        /// </summary>
        public NamedTokenDictionary MathDictionary;

        #region Static Fields

        /// <summary>
        /// Regex pattern checking for Y[x]= form where [x] is a number.
        /// </summary>
        public const string GraphingCommandYPattern = @"(?i)\bY\d*(?= =)";
        /// <summary>
        /// Regex pattern includes graph or plot included anywhere.
        /// </summary>
        public const string GraphingCommandsPattern = @"(?i)\bgraph\b|\bplot\b";
        /// <summary>
        /// Regex pattern that searches for graph, plot or Y= while ignoring white-space between Y= or y=.
        /// </summary>
        public const string GraphingCommandsRemovalPattern = @"(?i)\bgraph\b|\bplot\b|\by\d*\s*=";
        /// <summary>
        /// Splits the string by \r\n or \n.
        /// </summary>
        public const string SplitPattern = @"\r\n|\n";

        #endregion Static Fields

        /// <summary>
        /// Notifies if the MathPage is tied to computing a graphing engine. This affects results from expressions contaning at least one function and a single input.
        /// <para>0 = standard runngin, 1 = graphing</para>
        /// </summary>
        public EvalMode EvalMode;

        #endregion Properties

        #region Constructors

        /// <summary>
        /// Creates a <see cref="MathPage"/> with a new NamedTokenDictionary.
        /// </summary>
        public MathPage()
        {
            // A page built this way owns a private dictionary that no other page shares.
            MathDictionary = new NamedTokenDictionary("abcdefghijklmnopqrstuvwxyz.");
        }
        /// <summary>
        /// Creates a <see cref="MathPage"/> with an already established <see cref="NamedTokenDictionary"/>.
        /// </summary>
        /// <param name="mathLibrary">A dictionary that will be used for incorporating the built-in functions, user-defined variables and functions.
        /// Only copies a reference.</param>
        public MathPage(NamedTokenDictionary mathLibrary)
        {
            // Definitions made on this page go into the shared dictionary and show up on the other
            // pages too.
            MathDictionary = mathLibrary;
        } 

        #endregion Constructors

        /// <summary>
        /// Evaluates the text and handles blank string cases also.
        /// </summary>
        /// <param name="text">Input text to be evaluated.</param>
        public void Evaluate(string text)
        {
            // An empty string clears both the lines and the stored Text. EvaluateFullPage, by
            // contrast, ignores empty input.
            if (text == string.Empty) { ClearAll(); return; } // update: if nothing, then clear it. the Empty case does not occur unless canceling an update.
            EvaluateFullPage(text);
        }
        /// <summary>
        /// Evaluates the text together with all page text.
        /// </summary>
        /// <param name="text">Input text to be evaluated.</param>
        public void EvaluateFullPage(string text)
        {
            // If the text equals the stored Text, the old results are kept even when the
            // dictionary or settings have changed. RefreshEvaluation forces evaluation in that
            // case.
            if (text == string.Empty || text == Text) { return; } // if is a blank input or is same as old, then don't do anything.
            // Text is stored before evaluation, so it is updated even if a line later fails.
            Text = text;
            // Example: "a=1\r\nb=2\n" splits into "a=1", "b=2" and a trailing "".
            string[] texts = Regex.Split(text, SplitPattern); // split with the text with returns "\r\n" or "\n"
            EvaluateFullPage(texts);
        }
        /// <summary>
        /// Evaluates the <paramref name="textArray"/> by treating them as lines after being split in EvaluateFullPage(string).
        /// </summary>
        /// <param name="textArray">Text to be evaluated. Cannot be null or empty.</param>
        private void EvaluateFullPage(string[] textArray)
        {
            TextArray = textArray;
            // Existing lines are dropped before re-evaluating, so the list always maps one-to-one
            // to textArray.
            Clear();

            // Top-down order means a line can use definitions from the lines above it in the
            // shared dictionary.
            if (MathSettings.ScopeDirection == 0) // normal way, top-down scope direction
            {
                for (int i = 0; i < textArray.Length; i++)
                {
                    // A failing line becomes a BadStatement, so one bad line does not stop the
                    // rest of the page.
                    try { Add(EvaluateLine(textArray[i])); }
                    catch (Exception e) { Add(new BadStatement(textArray[i], "....", e.Message)); }
                }
            }
            else // reverse way, bottom-up scope direction
            {
                // In bottom-up order, lines see definitions from the lines below them.
                for (int i = textArray.Length - 1; i >= 0; i--)
                {
                    try { Add(EvaluateLine(textArray[i])); }
                    catch (Exception e) { Add(new BadStatement(textArray[i], "....", e.Message)); }
                }
                // Lines were added last-to-first, so reversing puts list index i back in line with
                // text line i.
                Reverse();
            }
        }
        /// <summary>
        /// Re-evaluates the stored Text even if it has not changed, for example after the
        /// dictionary changes.
        /// </summary>
        public void RefreshEvaluation()
        {
            ForceEvaluationOfFullPage(Text);
        }
        /// <summary>
        /// As in EvaluateFullPage, a line that fails becomes a BadStatement, so one bad line does
        /// not stop the refresh.
        /// </summary>
        private void ForceEvaluationOfFullPage(string text)
        {
            // A page that has not been evaluated yet has a null Text, and nothing to refresh.
            if (string.IsNullOrEmpty(text)) { return; }
            Clear();
            Text = text;
            string[] texts = Regex.Split(text, SplitPattern);
            TextArray = texts;
            if (MathSettings.ScopeDirection == 0) // normal way, top-down scope direction
            {
                for (int i = 0; i < texts.Length; i++)
                {
                    try { Add(EvaluateLine(texts[i])); }
                    catch (Exception e) { Add(new BadStatement(texts[i], "....", e.Message)); }
                }
            }
            else // reverse way, bottom-up scope direction
            {
                for (int i = texts.Length - 1; i >= 0; i--)
                {
                    try { Add(EvaluateLine(texts[i])); }
                    catch (Exception e) { Add(new BadStatement(texts[i], "....", e.Message)); }
                }
                Reverse();
            }
        }
        /// <summary>
        /// Evaluate the <paramref name="lineText"/>.
        /// </summary>
        /// <param name="lineText"></param>
        /// <returns></returns>
        public MathPageLine EvaluateLine(string lineText)
        {
            // Throws on a null lineText.
            if (lineText.Trim() == string.Empty) // if the string contains nothing but white-space
            {
                return new EmptyLine();
            }
            else if (lineText.Length > 1 && lineText.Substring(0, 2) == MoreSettings.CommentSign) // if the line starts with '//'
            {
                return new CommentLine(lineText);
            }
            else if (Regex.Match(lineText, @"((\)=)|(\)\s=))(?!=)\s*").Success) // check for ")=" or ") =" that is not a logical "==" expression
            {
                return EvaluateFunctionDefinition(lineText);
            }
            else if (Regex.Match(lineText.ToLower(), @"summation|sumloop").Success) // check for "summation" or "sumloop" before variable assignment, otherwise the summation will be assigned to a variable
            {
                return EvaluateSummation(lineText);
            }
            else if (Regex.Match(lineText, @"productloop", RegexOptions.IgnoreCase).Success) // check for "productloop"
            {
                return EvaluateProductLoop(lineText);
            }
            else if (Regex.Match(lineText, @"loop").Success) // check for "loop"
            {
                return EvaluateLoop(lineText);
            }
            else if (Regex.Match(lineText, GraphingCommandsPattern).Success)
            {
                return EvaluateGraphingCommand(lineText);
            }
            else if (Regex.Match(lineText, GraphingCommandYPattern).Success && EvalMode == EvalMode.Graphing && GraphSettings.PlotYSyntax)
            {
                return EvaluateGraphingCommandYPattern(lineText);
            }
            else if (Regex.Match(lineText, @"(^\w+\s*=(?!=))|(^\w+\s+is\s+)|(\w+\s+was\s+)|(->\s*\w+)|:\s").Success && !Regex.Match(lineText, @"what").Success) // check if the first char is alphabetical and contains "=" with anything in between and is not a logical "==" expression OR if contains something like "this is", and does not contain "what"
            {
                return EvaluateVariableAssignment(lineText);
            }
            else // all other expressions
            {
                return EvaluateExpression(lineText);
            }
        }
        /// <summary>
        /// Evaluates an expression with multiple variable assignments and stores the final one into a new line.
        /// <para>Multiple expression forms are supported. Such as variable = expression, variable is expression.</para>
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public MathPageLine EvaluateVariableAssignment(string text)
        {
            return MathX.EvalVariableAssignmentReturnMathLine(text, MathDictionary, this);
        }
        /// <summary>
        /// Evaluate a user-defined function expression.
        /// </summary>
        /// <param name="text">Text of user-defined function.</param>
        /// <returns></returns>
        public MathPageLine EvaluateFunctionDefinition(string text)
        {
            return MathX.EvalFunctionDefinitionReturnMathLine(text, MathDictionary, this);
        }
        /// <summary>
        /// Evaluates a Summation function.
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public MathPageLine EvaluateSummation(string text)
        {
            // The summation index variable is always named "i".
            return MathX.EvalSummationAndReturnMathLine(text, MathDictionary, "i");
        }
        /// <summary>
        /// Evaluates a Product function.
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public MathPageLine EvaluateProductLoop(string text)
        {
            var result = MathX.EvalProductLoopAndReturnMathLine(text, MathDictionary, "i");
            // A product loop is wrapped in a SummationLine, so both report
            // MathLineType.LoopExpression.
            return new SummationLine(text, null, result);
        }
        /// <summary>
        /// Evaluates a Loop function.
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public MathPageLine EvaluateLoop(string text)
        {
            // The results are point vectors, which LoopLine reports as a count.
            var results = MathX.EvalLoopForGraphing(text, MathDictionary);
            return new LoopLine(text, null, results);
        }
        public MathPageLine EvaluateGraphingCommand(string text)
        {
            var results = MathX.EvalGraphingCommand(text, MathDictionary, this);
            return new LoopLine(text, null, results);
        }
        public MathPageLine EvaluateGraphingCommandYPattern(string text)
        {
            var results = MathX.EvalGraphingCommandYPattern(text, MathDictionary, this);
            return new LoopLine(text, null, results);
        }
        /// <summary>
        /// Evaluates text that contains a mathematical expression.
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public MathPageLine EvaluateExpression(string text)
        {
            // In graphing mode, expressions may return a vector instead of a scalar when the graph
            // setting allows it.
            if (EvalMode == EvalMode.Graphing && GraphSettings.ReturnVectorForExpressionsContainingAtLeastOneFunctionAndASingleInput)
                return MathX.EvalAndReturnMathLine_ConvertResultToVectorWhenAble(text, MathDictionary, this);
            return MathX.EvalAndReturnMathLine(text, MathDictionary, this);
        }

        /// <summary>
        /// Throws if Text is null. Texts shorter than five characters are left unchanged.
        /// </summary>
        public void RemoveBottomReturnTypes()
        {
            if (Text.Length < 5) { return; }
            // Looks at the pair of characters ending two before the end. If that pair is a line
            // break, the last two characters are cut. Example: "ab\r\n\r\n" becomes "ab\r\n".
            if (Text.Substring(Text.Length - 4, 2) == "\r\n")
            {
                Text = Text.Substring(0, Text.Length - 2);
            }
        }
        public void RemoveBottomLineIfEmpty()
        {
            // Removes at most one trailing empty line per call.
            if (Count < 1) { return; }
            if (this[Count - 1].Text == null || this[Count - 1].Text == string.Empty)
            {
                RemoveAt(Count - 1);
            }
        }
        public void RemoveLineAt(int i)
        {
            RemoveAt(i);
        }

        /// <summary>
        /// Prints in the same format as the MathLineTextBox.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            foreach (var line in this)
            {
                sb.AppendLine(line.ToString());
            }
            return sb.ToString();
        }
        public string ToStringInput()
        {
            StringBuilder sb = new StringBuilder();
            foreach (var line in this)
            {
                sb.AppendLine(line.ToStringInput());
            }
            return sb.ToString();
        }
        public string ToStringOutput(ViewSettings settings)
        {
            return OutputToList(settings).ToStringWithNewLines();
        }
        /// <summary>
        /// Returns a string that has List form of Input and Outputs spaced depending on <paramref name="outputDistance"/>. <paramref name="outputDistance"/> is measured by how far the output string should be from the longest input.
        /// </summary>
        /// <param name="outputDistance">Minimum spacing of that is placed for now much bigger to place the output string to the right.</param>
        /// <returns></returns>
        public string ToStringSpacedInputOutput(int outputDistance = 50)
        {
            StringBuilder sb = new StringBuilder();
            // This holds the index of the last line with non-null text, not a length. It stays -1
            // when no line has text, and then nothing is written.
            int largestTextLength = -1;
            for (int i = 0; i < Count; i++)
            {
                // Lines after that last text line are not written at all.
                if (this[i].Text != null) { largestTextLength = i; }
            }
            for (int i = 0; i <= largestTextLength; i++)
            {
                if (this[i].Text != null)
                {
                    // Example: with outputDistance 50 and a 12-character text, 38 spaces are
                    // placed before the result.
                    string space = new string(' ', Math.Max(0, outputDistance - this[i].Text.Length)); // default result space is 50 characters away from nearest text
                    if (space.Length < 1) { space = " "; } // if the text reaches the output distance, then assign a space to separate the input from the output anyway
                    sb.AppendLine(this[i].Text + space + this[i].Result);
                }
                else { sb.AppendLine(); }
            }
            return sb.ToString();
        }
        public string ToStringLex()
        {
            StringBuilder sb = new StringBuilder();
            foreach (var line in this)
            {
                // Re-lexes every line against the current dictionary, so the output reflects
                // present definitions rather than those in force when the line was evaluated.
                sb.AppendLine(MathX.Lex(line.Text, MathDictionary, null).ToString());
            }
            return sb.ToString();
        }
        public string ToStringLexTokenTypes()
        {
            StringBuilder sb = new StringBuilder();
            foreach (var line in this)
            {
                sb.AppendLine(MathX.Lex(line.Text, MathDictionary, null).ToStringTokenTypes());
            }
            return sb.ToString();
        }
        public string ToStringParse()
        {
            StringBuilder sb = new StringBuilder();
            foreach (var line in this)
            {
                sb.AppendLine(MathX.Parse(line.Text, MathDictionary, null).ToString());
            }
            return sb.ToString();
        }
        public string ToStringRefineTokenTypes()
        {
            StringBuilder sb = new StringBuilder();
            foreach (var line in this)
            {
                sb.AppendLine(MathX.Parse(line.Text, MathDictionary, null).ToStringTokenTypes());
            }
            return sb.ToString();
        }
        public List<string> OutputToList()
        {
            List<string> output = new List<string>();
            foreach (var line in this)
            {
                output.Add(line.Result);
            }
            return output;
        }
        public List<string> OutputToList(ViewSettings settings)
        {
            List<string> output = new List<string>();
            // The builder is cleared after every line, so each entry holds only that line's
            // output.
            StringBuilder sb = new StringBuilder();
            foreach (var line in this)
            {
                LiteralToken resultToken = null;
                string formattedOutput = null;
                double decimalValue = double.NaN;
                if (line.Type == MathLineType.Expression)
                {
                    // A VariableAssignmentLine is never Expression-typed, so its cast is handled
                    // in the next branch.
                    resultToken = (line as ExpressionLine).MathOutput.Result;
                }
                else if (line.Type == MathLineType.VariableAssignment)
                {
                    resultToken = (line as VariableAssignmentLine).MathOutput.Result;
                }

                // Commas are only added for base 10, so a non-number result keeps that default.
                int baseType = 10;
                if (resultToken != null && resultToken.Type == SpecificType.Number)
                {
                    baseType = ((NumberLiteralToken)resultToken).Value.BaseType;
                }

                if (resultToken != null)
                {
                    if (resultToken.Type == SpecificType.Number)
                    {
                        NumberLiteralToken numberToken = (NumberLiteralToken)resultToken;
                        decimalValue = numberToken.Value.DecimalValue;
                        if (settings.RoundMode == RoundMode.Round)
                            formattedOutput = numberToken.Value.ToStringRound(settings.RoundPrecision);
                        else if (settings.RoundMode == RoundMode.Chop)
                            formattedOutput = numberToken.Value.ToStringChop(settings.RoundPrecision);
                    }
                    else if (resultToken.Type == SpecificType.Qunit)
                    {
                        QunitLiteralToken qunitToken = (QunitLiteralToken)resultToken;
                        // The cast to double is used only for the comma threshold check below.
                        decimalValue = (double)qunitToken.Value.Value;
                        if (settings.RoundMode == RoundMode.Round)
                            formattedOutput = qunitToken.Value.ToStringRound(settings.RoundPrecision);
                        else if (settings.RoundMode == RoundMode.Chop)
                            formattedOutput = qunitToken.Value.ToStringChop(settings.RoundPrecision);
                    }
                    else if (resultToken.Type == SpecificType.Fraction)
                    {
                        // Fractions bypass rounding and, below, comma insertion.
                        formattedOutput = (resultToken as FractionLiteralToken).ToString();
                    }
                }

                // Falls back to the raw Result when the token type or round mode gave no formatted
                // text.
                if (formattedOutput == null)
                {
                    formattedOutput = line.Result;
                }

                if (formattedOutput != null && resultToken != null && resultToken.Type != SpecificType.Fraction && baseType == 10 && settings.UseCommas)
                {
                    // Commas are added only at magnitude 1000 or more. NaN, which is set for
                    // non-numeric results, fails both comparisons.
                    if (decimalValue >= 1000 || decimalValue <= -1000)
                    {
                        formattedOutput = FormatTool.AddCommas(formattedOutput);
                    }
                }

                if (line.Type == MathLineType.VariableAssignment)
                {
                    // For assignments this replaces any rounding or commas applied above with the
                    // prefix plus the raw output.
                    formattedOutput = settings.VariableOutputPrefix + (line as VariableAssignmentLine).MathOutput.Output;
                }

                if (line.Type == MathLineType.Expression)
                {
                    ExpressionLine expressionLine = (ExpressionLine)line;
                    // A non-zero notation overrides the rounded text with the output's own
                    // formatting.
                    if (expressionLine.MathOutput.Expression.Notation != 0)
                    {
                        formattedOutput = expressionLine.MathOutput.FormattedOutput;
                    }
                }

                if (line.Error != null)
                {
                    // An error always wins and is shown as "...".
                    formattedOutput = "...";
                }

                sb.Append(formattedOutput);
                output.Add(sb.ToString());
                sb.Clear();
            }
            return output;
        }
        public string[] OutputToArray()
        {
            // Always at least 10 entries long. Entries beyond Count stay null.
            string[] output = new string[Math.Max(10, Count)];
            for (int i = 0; i < Count; i++)
            {
                output[i] = this[i].Result;
            }
            return output;
        }

        /// <summary>
        /// Clears changes on the Page which includes all values within the containing list and the <see cref="TextArray"/>.
        /// </summary>
        private void ClearAll()
        {
            Clear();
            Text = string.Empty;
            // Uses an empty array rather than null so later reads of TextArray do not need a null
            // check.
            TextArray = new string[0];
        }
    }
}
