using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using MathEngine.DataTypes;
using MathEngine.Tokens;
using MathEngine.Eval;
using MathEngine.TokenDataStructures;
using MathEngine.Tools;
using MathEngine.UnitModule;
using MathEngine.Functions;
using MathEngine.Tokens.LiteralTokens;
using MathEngine.MCalc;
using MathEngine.Tokens.ScopeTokens;
using MathEngine.Calculators;

namespace MathEngine
{
    /// <summary>
    /// Collects all important data of a calculation and returns
    /// an output according to the OutputNotation field
    /// </summary>
    public class CalcX
    {
        /// <summary>
        /// If results with a length unit are to be returned in kilometers
        /// when a distance unit is not specified.
        /// </summary>
        public bool ConverOutputToSIByDefault;        
                    
        /// <summary>
        /// A list of operators, shortforms, etc.
        /// </summary>
        public NamedTokenDictionary MathDictionary = new NamedTokenDictionary("abcdefghijklmnopqrstuvwxyz.");

        /// <summary>
        /// A list of units that can return a quantity name.
        /// </summary>
        public QuantityInfoList QuantityAndUnitInfoList = new QuantityInfoList();

        /// <summary>
        /// A list of user variables and functions.
        /// </summary>
        public MathEngine.TokenDataStructures.ScopeList Scope = new TokenDataStructures.ScopeList();

        public ViewSettings ViewSettings = new ViewSettings();

        public CalcX()
        {
            DataManager.AddDataToDictionary(this.MathDictionary, this.QuantityAndUnitInfoList);
        }
       
        /// <summary>
        /// Evaluates a string and returns a literal token.
        /// </summary>
        /// <param name="text">Contents can be a function call with variables that are added at scope.</param>
        /// <returns></returns>
        public LiteralToken Evaluate(string text)
        {
            // Text is split on semicolons; the first piece is the expression and every later piece
            // is read as an inline variable assignment such as "x=7".
            var variableList = RegexTool.SplitIntoList(text, ';');
            
            text = variableList[0];

            variableList.RemoveAt(0); //Removes expression that is not a variable.

            ScopeList scope = null;

            // The inline scope is built only when assignments follow the expression; otherwise a
            // null scope is passed, and this.Scope is never used by this overload.
            if (variableList.Count > 0)
                scope = InlineScope(variableList);

            return MathX.Eval(text, this.MathDictionary, scope);
        }

        /// <summary>
        /// Evaluates an expression that contains a single variable x.
        /// </summary>
        /// <param name="input">Ex.: Math.Eval("2*x^2+3", 7);</param>
        /// <param name="x"></param>
        /// <returns></returns>
        public LiteralToken Evaluate(string input, double x)
        {
            // Appends ";x=<value>" so x arrives as an inline variable, e.g. ("2*x^2+3", 7) becomes
            // "2*x^2+3;x=7". x.ToString() follows the current culture, so a comma decimal
            // separator would be split as an argument separator.
            return Evaluate(input + ";x=" + x.ToString());
        }

        public MathOutput EvaluateAndReturnMathOutput(string text)
        {
            return MathX.EvalAndReturnMathOutput(text, this.MathDictionary, null);
        }

        public EvaluationInfo EvaluateAndReturnInfo(string text)
        {
            return MathX.EvalAndReturnEvalInfo(text, this.MathDictionary, null);
        }

        public MathLine EvaluateLine(string lineText)
        {
            MathLine mlv;

            // The order of these checks matters: a line containing ")=" is a function definition
            // even if it also mentions "loop", and "summation" and "productloop" must be tested
            // before the plain "loop" match.
            if (Regex.Match(lineText, "((\\)=)|(\\)\\s=))(?!=)\\s*").Success) // checks if it's a custom function
            {
                mlv = EvaluateFunctionDefinition(lineText);
            }
            else if (Regex.Match(lineText.ToLower(), "summation|sumloop").Success)
            {
                mlv = EvaluateSummation(lineText);
            }
            else if (Regex.Match(lineText, "productloop", RegexOptions.IgnoreCase).Success)
            {
                mlv = EvaluateProductLoop(lineText);
            }
            else if (Regex.Match(lineText, "loop").Success)
            {
                mlv = EvaluateLoop(lineText);
            }
            else if (Regex.Match(lineText, "(^\\w+\\s*=(?!=))|(^\\w+\\s+is\\s+)|(\\w+\\s+was\\s+)|(->\\s*\\w+)|:\\s").Success
                && !Regex.Match(lineText, "what").Success)
            {
                mlv = EvaluateVariableAssignment(lineText);
            }
            else
            {
                mlv = EvaluateExpression(lineText);
            }

            return mlv;
        }

        /// <summary>
        /// Evaluates a variable assignment and returns it as a MathLine.
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public MathLine EvaluateVariableAssignment(string text)
        {
            return EvalVariableAssignmentReturnMathLine(text, this.MathDictionary, this.Scope);
        }

        public MathLine EvaluateFunctionDefinition(string text)
        {
            return EvalFunctionDefinitionReturnMathLine(text, this.MathDictionary, this.Scope);
        }

        public MathLine EvaluateSummation(string text)
        {
            // The loop variable is always "i" here; it is not taken from the line.
            return EvalSummationAndReturnMathLine(text, this.MathDictionary, "i");
        }

        public MathLine EvaluateProductLoop(string text)
        {
            Number result = MathX.EvalProductLoopAndReturnMathLine(text, MathDictionary, "i");
            return new SummationLine(text, null, result);
        }

        public MathLine EvaluateLoop(string text)
        {
            List<Vector2D> loopPoints = MathX.EvalLoopForGraphing(text, this.MathDictionary);
            return new LoopLine(text, null, loopPoints);
        }

        public MathLine EvaluateExpression(string text)
        {
            return EvalAndReturnMathLine(text, this.MathDictionary, this.Scope);
        }
        public ScopeList InlineScope(List<string> variableList)
        {
            return MathX.InlineScope(variableList, MathDictionary);
        }

        /// <summary>
        /// Allows the CalcX method of returning a MathLine object.
        /// </summary>
        /// <param name="text"></param>
        /// <param name="dictionary"></param>
        /// <param name="scope"></param>
        /// <returns></returns>
        public static MathLine EvalAndReturnMathLine(string text, NamedTokenDictionary dictionary, ScopeList scope)
        {
            #region Lexical Processing and Evaluation
            var list = Lex1.Do(MathX.Split(text), dictionary, scope);
            Lex2.Do(list);
            Lex3.Do(list);
            Lex4.Do(list);

            // This snapshot is taken before LexFinale so the returned line keeps the lexer tokens
            // for display, while the working list goes on to be reordered into postfix.
            var lexTokens = list.DeepClone();           

            LexFinale.Do(list);

            var latestLexTokens = list.DeepClone();

            if (list.Count == 0)
            {
                return new BadStatement(text, "...", "No tokens found in string.", latestLexTokens);
            }

            OutputNotation outputNotation = OutputNotation.Unspecified;
            // A notation conversion is honoured only when it is the last known token, and it is
            // removed before postfix conversion so the evaluator never sees it.
            var notationConversionIndex = list.LastKnownTokenIndex();

            if (notationConversionIndex.HasValue 
                && list[notationConversionIndex.Value].TypeMinor == MinorType.NotationConversion)
            {
                outputNotation = EnumFromString.DetermineOutputNotation(list[notationConversionIndex.Value].Lexeme);
                list.RemoveAt(notationConversionIndex.Value);
            }

            LiteralToken result = null;

            // Any exception in postfix conversion, injection or evaluation leaves result null and
            // is reported as a BadStatement rather than thrown.
            try
            {
                list = InfixToPostfix.Do(list);
                list = Injector.Do(list);

                result = Evaluator.Do(list);
            }
            catch (Exception)
            {
                
            }           

            if(result == null)
            {
                return new BadStatement(text, "...", "Failed to evaluate.", lexTokens);                                
            }

            #endregion

            return new ExpressionLine(new MathOutput(new MathExpression(text, lexTokens, null, outputNotation), result),
                                      MathLineType.Expression,
                                      -1)
            {
                HasTotal = list.HasTotal,
                HasSubtotal = list.HasSubtotal,
                HasCount = list.HasCount,
                HasSubcount = list.HasSubcount,
                HasAverage = list.HasAverage,
                LexTokens = lexTokens
            };
        }

        /// <summary>
        /// Evaluates a text.
        /// </summary>
        /// <param name="text"></param>
        /// <param name="dictionary"></param>
        /// <param name="scope"></param>
        /// <returns></returns>
        public static MathLine EvalVariableAssignmentReturnMathLine(string text, NamedTokenDictionary dictionary, ScopeList scope)
        {
            string variable;
            string expression;

            // A line with more than one "=", "is", "was" or ": " yields more than two parts; it is
            // split at the first of them unless it holds "->", in which case array[1] is taken as
            // the variable and array[0] as the expression.
            string[] array = Regex.Split(text, "\\=| is | was |: "); // could be more specific

            if (array.Length == 2)
            {
                variable = array[0];
                expression = array[1];
            }
            else if (!text.Contains("->"))
            {
                array = new Regex(RegexTool.SplitVariableAssignment).Split(text, 2);
                variable = array[0];
                expression = array[1];
            }
            else
            {
                array = Regex.Split(text, "->"); // could be more specific
                variable = array[1];
                expression = array[0];
            }           

            // Tokens are lexed from the whole line for display, while only the right-hand
            // expression is evaluated.
            var lexTokens = Lex1.Do(text, dictionary, scope);

            MathOutput result = MathX.EvalAndReturnMathOutput(expression, dictionary, scope);
            result.Expression.Text = text;

            return new VariableAssignmentLine(result, -1)
            {
                LexTokens = lexTokens,
                ScopeToken = new VariableToken(variable.Trim(), expression, result.Result, result.Result.Type)
            };
            

        }

        /// <summary>
        /// Evaluates a user function definition and returns it as a MathLine.
        /// </summary>
        public static MathLine EvalFunctionDefinitionReturnMathLine(string text, NamedTokenDictionary dictionary, ScopeList scope)
        {
            // Splits "f(a,b)=body" into the name, the argument list and the body; the lookahead
            // makes only an opening parenthesis that has an "=" after it count. Anything other
            // than three parts throws.
            var array = Regex.Split(text, "\\((?=.+=)|\\)\\s*=");           
                       
            if (array.Length != 3)
            {
                throw new Exception("MathX: Invalid function definition.");
            }

            var lhs = array[0];
            var arguments = array[1].Split(',');
            var rhs = RegexTool.Clean(array[2]);

            // Each argument is added with value 0 to a copy of the shared scope, so the body lexes
            // as variables and a user variable of the same name keeps its value.
            scope = (ScopeList)scope.DeepClone();
            foreach(var variableName in arguments)
            {
                scope.AddOrUpdate(new VariableToken(variableName, null, new NumberLiteralToken((Number)0d), SpecificType.Number));
            }

            var list = Lex1.Do(text.ToCharArray(), dictionary, scope);
            Lex2.Do(list);
            Lex3.Do(list);
            Lex4.Do(list);

            var lexTokens = list.DeepClone();

            LexFinale.Do(list);

            list = InfixToPostfix.Do(list);

            return new FunctionExpressionLine(
                            new FunctionDefinitionToken(new Functions.FunctionUserDefined(
                                lhs, arguments, rhs, list),                                
                            scope),
                            -1)
            {
                LexTokens = lexTokens,
                Text = text
            };
        }

        public static MathLine EvalSummationAndReturnMathLine(string text, NamedTokenDictionary dictionary, string variable = "i")
        {
            // The expected form is name(summand,start,final); the first "(", the last two commas
            // and the closing ")" delimit the parts. double.Parse throws on non-numeric bounds.
            string[] split = Regex.Split(text, RegexTool.SplitLoopArguments);

            string summand = split[1];
            double start = double.Parse(split[2]);
            double final = double.Parse(split[3]);

            var scope = new ScopeList();
            // i is created with value 0 in a fresh scope that only serves this loop, so user
            // variables are not visible to the summand.
            var sumVariableToken = new VariableToken(variable, null, TokenFactory.NewToken((Number)0d), SpecificType.Number);
            scope.Add(sumVariableToken);

            MathExpression mathExpression = MathX.EvalAndReturnMathExpression(summand, dictionary, scope);

            Number result = (Number)LoopCalculator.SummationLoop(mathExpression, start, final, "i");
            return new SummationLine(text, mathExpression.LexedTokens, result)
            {
                LexTokens = new TokenList()
                {
                    { new Token(text, SpecificType.LoopLine, MinorType.Other, MajorType.Other), 0 }
                }
            };
        }
    }
}
