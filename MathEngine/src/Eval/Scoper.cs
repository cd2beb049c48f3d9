/*
 * Gathers the definitions and running totals a page line can refer to, walking the page's lines
 * either upward or downward from a starting line. Function definitions and variable assignments
 * contribute their scope tokens. Expression lines whose results parse as numbers feed the reserved
 * values, and the nearest expression supplies ans. The Do and BuildScope entry points only choose
 * the start line and direction: settings decide for the whole page, and Do with a line number
 * always walks upward.
 */
using MathEngine.CalcPadItems;
using MathEngine.DataTypes;
using MathEngine.TokenDataStructures;
using MathEngine.Tokens;
using MathEngine.Tokens.LiteralTokens;
using MathEngine.Tokens.ScopeTokens;
using System;
using System.Linq;

namespace MathEngine.Eval
{
    /// <summary> Builds the scope (defined variables) of a page. </summary>
    public static class Scoper
    {
        /// <summary> Builds the scope in the direction given by the settings. </summary>
        /// <param name="page"></param>
        /// <returns></returns>
        public static ScopeList Do(MathPage page)
        {
            return BuildScope(page);
        }

        /// <summary> Builds the scope in the direction given by the settings. </summary>
        /// <param name="page"></param>
        /// <returns></returns>
        public static ScopeList BuildScope(MathPage page)
        {
            if (MathSettings.ScopeDirection == ScopeDirection.Upward)
            {
                return BuildScopeFromBottomLine(page);
            }
            else
            {
                return BuildScopeFromTopLine(page);
            }
        }

        /// <summary> Builds the scope from the top line (downward). </summary>
        /// <param name="page"></param>
        /// <returns></returns>
        public static ScopeList BuildScopeFromTopLine(MathPage page)
        {
            return BuildScopeAtLine(page, 0, ScopeDirection.Downward);
        }

        /// <summary> Builds the scope from the bottom line (upward). </summary>
        /// <param name="page"></param>
        /// <returns></returns>
        public static ScopeList BuildScopeFromBottomLine(MathPage page)
        {
            // An empty page gives -1 here, so the loop in BuildScopeAtLineUpwards never runs and
            // only the reserved variables are added.
            return BuildScopeAtLine(page, page.Count - 1, ScopeDirection.Upward);
        }

        /// <summary> Builds the scope upward from the given line. </summary>
        /// <param name="page"></param>
        /// <param name="lineNumber"></param>
        /// <returns></returns>
        public static ScopeList Do(MathPage page, int lineNumber)
        {
            return BuildScopeAtLine(page, lineNumber, ScopeDirection.Upward);
        }

        /// <summary> Builds the scope from the given line in the given direction. </summary>
        /// <param name="page"></param>
        /// <param name="lineNumber"></param>
        /// <param name="direction"></param>
        /// <returns></returns>
        public static ScopeList BuildScopeAtLine(MathPage page, int lineNumber, ScopeDirection direction = ScopeDirection.Upward)
        {
            if (direction == ScopeDirection.Upward)
            {
                return BuildScopeAtLineUpwards(page, lineNumber);
            }
            else
            {
                return BuildScopeAtLineDownwards(page, lineNumber);
            }
        }

        /// <summary> Builds scope upwards from lineNumber to top of page. </summary>
        /// <param name="page"></param>
        /// <param name="lineNumber"></param>
        /// <returns></returns>
        public static ScopeList BuildScopeAtLineUpwards(MathPage page, int lineNumber)
        {
            ScopeList scope = new ScopeList();

            Number total = 0.0;
            Number subtotal = 0.0;
            Number count = 0.0;
            Number subcount = 0.0;
            bool prevHasSubtotal = false;
            bool prevHasSubcount = false;

            LiteralToken ansToken = null;

            // The start line itself is included. Definitions are added nearest line first, so
            // entries from lines further up come later in the list.
            for (int i = lineNumber; i >= 0; i--)
            {
                if (page[i].Type == MathLineType.FunctionDefinition)
                {
                    scope.Add((page[i] as FunctionExpressionLine).ScopeToken);
                }
                else if (page[i].Type == MathLineType.VariableAssignment)
                {
                    scope.Add((page[i] as VariableAssignmentLine).ScopeToken);
                }
                else if (page[i].Type == MathLineType.Expression)
                {
                    ExpressionLine expressLine = (ExpressionLine)page[i];
                    // Results are parsed with the current culture. A result that does not parse
                    // adds nothing to the sums but can still supply ans.
                    bool parsed = double.TryParse(expressLine.Result, out double res);
                    // Reads as (parsed && HasTotal) || HasSubtotal. Once any line met on the way
                    // up uses a total or subtotal, lines above it no longer add to subtotal. The
                    // same rule with counts applies to subcount.
                    if (parsed && expressLine.HasTotal || expressLine.HasSubtotal)
                    {
                        prevHasSubtotal = true;
                    }
                    if (parsed && expressLine.HasCount || expressLine.HasSubcount)
                    {
                        prevHasSubcount = true;
                    }

                    if (parsed && !expressLine.HasReservedVariable())
                    {
                        total += res;
                        if (parsed && !prevHasSubtotal)
                        {
                            subtotal += res;
                        }
                        count = count + 1;
                        if (!prevHasSubcount)
                        {
                            subcount = subcount + 1;
                        }
                    }

                    // The first expression met walking upward is the nearest one at or above the
                    // start line, and its result becomes ans.
                    if (ansToken == null)
                    {
                        ansToken = expressLine.MathOutput.Result;
                    }
                }
            }
            // Each reserved value is stored as a number token whose text is the Number converted
            // to string, alongside the value itself.
            scope.Add(new ReservedVariableToken("total", new NumberLiteralToken((string)total, total), SpecificType.Total));
            scope.Add(new ReservedVariableToken("subtotal", new NumberLiteralToken((string)subtotal, subtotal), SpecificType.Subtotal));
            scope.Add(new ReservedVariableToken("count", new NumberLiteralToken((string)count, count), SpecificType.Count));
            scope.Add(new ReservedVariableToken("subcount", new NumberLiteralToken((string)subcount, subcount), SpecificType.Subcount));
            // Average is total divided by the count of summed lines, and it is stored under both
            // "average" and "averageall".
            Number average = total / count;
            scope.Add(new ReservedVariableToken("average", new NumberLiteralToken((string)average, average), SpecificType.Count));

            if (ansToken != null)
            {
                // Three names share the same answer token and are only defined when some
                // expression line was found.
                scope.Add(new ReservedVariableToken("ans", ansToken, SpecificType.Answer));
                scope.Add(new ReservedVariableToken("answer", ansToken, SpecificType.Answer));
                scope.Add(new ReservedVariableToken("prev", ansToken, SpecificType.Answer));
            }

            // define variable shortcuts
            scope.Add(new ReservedVariableToken("vsubtotal", new NumberLiteralToken((string)subtotal, subtotal), SpecificType.Subtotal));
            scope.Add(new ReservedVariableToken("vtotal", new NumberLiteralToken((string)total, total), SpecificType.Total));
            scope.Add(new ReservedVariableToken("vcount", new NumberLiteralToken((string)count, count), SpecificType.Count));
            scope.Add(new ReservedVariableToken("vsubcount", new NumberLiteralToken((string)subcount, subcount), SpecificType.Subcount));
            scope.Add(new ReservedVariableToken("averageall", new NumberLiteralToken((string)average, average), SpecificType.Count));
            return scope;
        }

        /// <summary> Builds scope downwards starting at lineNumber. </summary>
        /// <param name="page"></param>
        /// <param name="lineNumber"></param>
        /// <returns></returns>
        public static ScopeList BuildScopeAtLineDownwards(MathPage page, int lineNumber)
        {
            ScopeList scope = new ScopeList();

            Number subtotal = 0.0;

            LiteralToken ansToken = null;

            // Walks from the start line toward the end and stops after the first expression line
            // that has a subtotal. That line's own result is not summed. Only subtotal and the
            // answer names are produced, not total or count.
            for (int i = lineNumber; i < page.Count; i++)
            {
                if (page[i].Type == MathLineType.FunctionDefinition)
                {
                    scope.Add((page[i] as FunctionExpressionLine).ScopeToken);
                }
                else if (page[i].Type == MathLineType.VariableAssignment)
                {
                    scope.Add((page[i] as VariableAssignmentLine).ScopeToken);
                }
                else if (page[i].Type == MathLineType.Expression)
                {
                    ExpressionLine expressLine = (ExpressionLine)page[i];
                    bool parsed = double.TryParse(expressLine.Result, out double res);
                    if (parsed && !expressLine.HasSubtotal)
                    {
                        subtotal += res;
                    }

                    // The first expression at or below the start line supplies ans in this
                    // direction.
                    if (ansToken == null)
                    {
                        ansToken = expressLine.MathOutput.Result;
                    }

                    if ((page[i] as ExpressionLine).HasSubtotal)
                    {
                        break;
                    }
                }
            }
            scope.Add(new ReservedVariableToken("subtotal", new NumberLiteralToken((string)subtotal, subtotal), SpecificType.Subtotal));

            if (ansToken != null)
            {
                scope.Add(new ReservedVariableToken("ans", ansToken, SpecificType.Answer));
                scope.Add(new ReservedVariableToken("answer", ansToken, SpecificType.Answer));
                scope.Add(new ReservedVariableToken("prev", ansToken, SpecificType.Answer));
            }
            return scope;
        }
    }

}
