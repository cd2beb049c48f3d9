/*
 * Turns line text into lexed, postfix and evaluated tokens, and wraps the results in page-line
 * objects for function definitions, variable assignments, plain expressions, graphing loops,
 * summations and products. Most paths share one pipeline: build a scope (from a page via Scoper,
 * from inline ";" definitions, or fresh), lex the text in passes, convert it to postfix, inject,
 * then evaluate. Lexed tokens are deep-cloned at set points so that the list kept for display
 * stays apart from the one later parsed and evaluated. Graphing helpers come in pairs, with and
 * without a page; they differ only in where the scope comes from, and both add the loop variable
 * before handing a parsed expression to LoopCalculator.
 */
using MathEngine.Calculators;
using MathEngine.DataTypes;
using MathEngine.Eval;
using MathEngine.Functions;
using MathEngine.Tokens;
using MathEngine.Tokens.LiteralTokens;
using MathEngine.TokenDataStructures;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using MathEngine.Tools;
using MathEngine.CalcPadItems;
using MathEngine.Tokens.ScopeTokens;


namespace MathEngine
{
    public static class MathX
    { 
        #region Function Parsing
        /// <summary>
        /// Page overload: the scope comes from the page, so the function body can refer to the
        /// page's variables as well as its own parameters.
        /// </summary>
        public static FunctionUserDefined BuildUserDefinedFunction(string text, NamedTokenDictionary dictionary, MathPage page)
        {   
            ScopeList scope = Scoper.BuildScope(page);
            return BuildUserDefinedFunction(text, dictionary, scope);
        }

        /// <summary>
        /// The split finds an "(" that has an "=" somewhere after it, and a ")" followed by
        /// optional spaces and "=". So "f(x,y)=x+y" gives "f", "x,y" and "x+y". Parentheses inside
        /// the body have no "=" after them and do not split. Any count of pieces other than three
        /// throws.
        /// </summary>
        public static FunctionUserDefined BuildUserDefinedFunction(string text, NamedTokenDictionary dictionary, ScopeList scope = null)
        {
            string[] cut = (Regex.Split(text, @"\((?=.+=)|\)\s*="));
            if(cut.Length != 3) { throw new Exception("MathEngine(Z): Invalid function definition."); } 
            
            var name = cut[0];
            // Parameter names are trimmed, so "x, y" yields "y" as the second name.
            var variableList = cut[1].Split(new char[] { ',' }).Select(v => v.Trim()).ToArray();
            var result = RegexTool.Clean(cut[2]);

            // With no scope given, the parameters become the only variables the body can resolve.
            // A scope that is passed in gets the parameters added to it and keeps them.
            if (scope == null)
            { scope = new ScopeList(); }

            // Each parameter is entered as a number variable seeded with 0 before lexing, so the
            // body's references to it resolve against the scope. AddOrUpdate replaces a page
            // variable of the same name.
            foreach (var varName in variableList)
            { scope.AddOrUpdate(new VariableToken(varName, null, new NumberLiteralToken((Number)0d), SpecificType.Number)); }


            // Only the body is lexed and converted to postfix; the name and the parameter list are
            // stored beside it in the returned function.
            TokenList tokenlist = MathCore.Lex(result.ToCharArray(), dictionary, scope);

            tokenlist = InfixToPostfix.Do(tokenlist);

            return new FunctionUserDefined(name, variableList, result, tokenlist);
        }

        public static MathPageLine EvalFunctionDefinitionReturnMathLine(string text, NamedTokenDictionary dictionary, MathPage page)
        {
            // Same three-way split and the same error rule as BuildUserDefinedFunction; only the
            // message text differs.
            string[] cut = (Regex.Split(text, @"\((?=.+=)|\)\s*="));
            if (cut.Length != 3) { throw new Exception("MathX: Invalid function definition."); }

            var name = cut[0];
            var variableList = cut[1].Split(new char[] { ',' }).Select(v => v.Trim()).ToArray();
            var result = RegexTool.Clean(cut[2]);

            ScopeList scope = Scoper.BuildScope(page);

            foreach (var varName in variableList)
            { scope.AddOrUpdate(new VariableToken(varName, null, new NumberLiteralToken((Number)0d), SpecificType.Number)); }

            // The whole line, name and "=" included, is lexed here for display; the function's
            // postfix list is built from the body only, as in the other overload.
            TokenList tokens = Lex1.Do(text.ToCharArray(), dictionary, scope);
            // The whole-line tokens go through passes two to four but not LexFinale, unlike the
            // expression paths.
            Lex2.Do(tokens);
            Lex3.Do(tokens);
            Lex4.Do(tokens);

            // The line keeps the tokens as lexed for display, while the postfix list is built
            // from the body alone.
            TokenList lexed = tokens.DeepClone();

            tokens = InfixToPostfix.Do(MathCore.Lex(result.ToCharArray(), dictionary, scope));

            // The definition token carries the scope that now holds the parameters. The line index
            // -1 is left for the caller to assign.
            FunctionExpressionLine line = new FunctionExpressionLine(new FunctionDefinitionToken(new FunctionUserDefined(name, variableList, result, tokens), scope), -1)
            {
                LexTokens = lexed,
                Text = text
            };

            // In graphing mode with definition plotting switched on, the built line is not
            // returned. A LoopLine of points for the body over x is returned instead, with the
            // same display tokens.
            if (page.EvalMode == EvalMode.Graphing && GraphSettings.PlotFunctionDefinitions)
            {
                List<Vector2D> points = EvalFunctionDefinitionForGraphing(text, dictionary, page);
                return new LoopLine(text, null, points) { LexTokens = lexed, Text = text };
            }

            return line;
        }
        #endregion

        #region Variable Assignment
        public static MathPageLine EvalVariableAssignmentReturnMathLine(string text, NamedTokenDictionary dictionary, MathPage page)
        {
            string name, expression;
            // Assignment may be written with "=", " is ", " was " or ": "; the left side of the
            // first of them is the name, unless the line holds the arrow form "expr -> name".
            string[] cut = Regex.Split(text, @"\=| is | was |: ");
            if (cut.Length == 2)
            {
                name = cut[0];
                expression = cut[1];
            }
            else if (!text.Contains("->"))
            {
                // Split(text, 2) caps the result at two pieces, so everything after the first
                // match stays in the expression.
                cut = new Regex(RegexTool.SplitVariableAssignment).Split(text, 2);
                name = cut[0];
                expression = cut[1];
            }
            else
            {
                // Otherwise the arrow form "expr -> name" is assumed, with the name on the right.
                cut = Regex.Split(text, "->");
                // "2+3 -> y" has none of the first separators, so it reaches this branch; it
                // splits into "2+3 " and " y", and the name is trimmed to "y".
                name = cut[1];
                expression = cut[0];
            }

            ScopeList scope = Scoper.BuildScope(page);
            // The full line, not just the expression, is lexed for display, with only the first
            // lexing pass.
            TokenList lexed = Lex1.Do(text, dictionary, scope);

            MathOutput output = EvalAndReturnMathOutput(expression, dictionary, scope);
            // The expression's text is replaced by the full line, so the output shows what the
            // user typed rather than the right-hand side alone.
            output.Expression.Text = text;

            return new VariableAssignmentLine(output, -1)
            {
                LexTokens = lexed,
                ScopeToken = new VariableToken(name.Trim(), expression, output.Result, output.Result.Type)
            };
        }
        #endregion


        #region Inlining
        /// <summary>
        /// Each inline definition string is turned into a variable token by TokenFactory against
        /// the dictionary; the list order is kept.
        /// </summary>
        public static ScopeList InlineScope(List<string> variableList, NamedTokenDictionary dictionary)
        {
            ScopeList scope = new ScopeList();
            foreach (string variable in variableList)
            { scope.Add(TokenFactory.VariableToken(variable, dictionary)); }

            return scope;
        }
        #endregion

        #region Evaluation - MathExpression + MathOutput
        /// <summary>
        /// The full pipeline in one call: lex, postfix, inject, evaluate. No ";" inline definitions
        /// or notation tokens are handled here.
        /// </summary>
        public static LiteralToken EvalAndReturnLiteral(string expression, NamedTokenDictionary dictionary, ScopeList scope = null)
        {return Evaluator.Do(Injector.Do(InfixToPostfix.Do(MathCore.Lex(expression.ToArray(), dictionary, scope)))); }

        public static MathExpression EvalAndReturnMathExpression(string expression, NamedTokenDictionary dictionary, ScopeList scope = null)
        {
            // The text before the first ";" is the expression and each later segment is an inline
            // variable definition. So "x*2; x=3" evaluates "x*2" with x defined by the segment.
            List<string> segments = RegexTool.SplitIntoList(expression, ';');
            expression = segments[0];
            segments.RemoveAt(0);

            ScopeList inlinedScope = null;
            if (segments.Count > 0) 
            {
                inlinedScope = InlineScope(segments, dictionary);
            }
            // Inline definitions are merged into a caller's scope with AddOrUpdate, so they
            // override page variables of the same name and stay in that scope afterwards. With
            // neither a caller scope nor segments, the scope stays null.
            if(scope == null)
            {
                scope = inlinedScope;
            } else if(inlinedScope != null)
            {
                foreach(var t in inlinedScope)
                {
                    scope.AddOrUpdate(t);
                }
            }
                

            TokenList lexed1 = Lex1.Do(expression.ToCharArray(), dictionary, scope);

            // The Lex1 tokens are cloned before the later passes, so lexed1 keeps its first-pass
            // form; that form is what becomes LexedTokens.
            TokenList lexed2 = Lex2.Do(lexed1.DeepClone());
            Lex3.Do(lexed2);
            Lex4.Do(lexed2);
            LexFinale.Do(lexed2);

            TokenList lexed = lexed2.DeepClone();

            var notationToken = OutputNotation.Unspecified;
            // Only the last known token is checked. When it is a notation conversion, it sets the
            // output notation and is removed, so the parser never sees it.
            int? notationTokenIndex = lexed.LastKnownTokenIndex();
            if (notationTokenIndex.HasValue) 
            {
                if (lexed[notationTokenIndex.Value].TypeMinor == MinorType.NotationConversion) 
                {
                    notationToken = EnumFromString.DetermineOutputNotation(lexed[notationTokenIndex.Value].Lexeme);
                    lexed.RemoveAt(notationTokenIndex.Value);
                }
            }


            // The postfix list comes from the fully lexed tokens with the notation token removed,
            // while LexedTokens holds the first-pass list.
            TokenList parsed = InfixToPostfix.Do(lexed);

            return new MathExpression(expression, lexed1, parsed, notationToken);
        }

        public static MathOutput EvalAndReturnMathOutput(string expression, NamedTokenDictionary dictionary, ScopeList scope = null)
        {
            MathExpression mathExpression = EvalAndReturnMathExpression(expression, dictionary, scope);

            // A deep clone of the postfix list is injected and evaluated, so the list stored in
            // mathExpression is not passed through those steps.
            LiteralToken output = Evaluator.Do(Injector.Do(mathExpression.PostfixTokens.DeepClone()));


            // The unrounded text form is used here; rounding by view settings is left to
            // ExtractAndFormatValueFromLiteralToken.
            string formattedString = ExtractValueFromLiteralToken(output);

            MathOutput mathOutput = new MathOutput(mathExpression, output);

            mathOutput.SetOutput(formattedString);
            return mathOutput;
        }

        public static MathPageLine EvalAndReturnMathLine(string text, NamedTokenDictionary dictionary, MathPage page)
        {
            ScopeList scope = Scoper.BuildScope(page);

            //Split lex/parsing
            TokenList lexed1 = Lex1.Do(Split(text), dictionary, scope);


            // The passes run in order on lexed1. A snapshot is then taken before LexFinale for
            // display and for error lines, and a second snapshot is taken after it.
            Lex2.Do(lexed1);
            Lex3.Do(lexed1);
            Lex4.Do(lexed1);

            TokenList lexed = lexed1.DeepClone();

            LexFinale.Do(lexed1);

            TokenList tokens = lexed1.DeepClone();

            //Are there tokens?
            if (lexed1.Count == 0)
            { return new BadStatement(text, "...", "No tokens found in string.", tokens); }


            //There are tokens

            var notation = OutputNotation.Unspecified;
            // Same trailing notation rule as in EvalAndReturnMathExpression.
            int? notationTokenIndex = lexed1.LastKnownTokenIndex();
            if (notationTokenIndex.HasValue) 
            {
                if (lexed1[notationTokenIndex.Value].TypeMinor == MinorType.NotationConversion) 
                {
                    notation = EnumFromString.DetermineOutputNotation(lexed1[notationTokenIndex.Value].Lexeme);
                    lexed1.RemoveAt(notationTokenIndex.Value);
                }
            }

            LiteralToken result = null;
            // Any exception from parsing, injection or evaluation is swallowed and leaves result
            // null. That outcome then becomes a "Failed to evaluate." bad statement carrying the
            // display tokens.
            try
            {
                lexed1 = InfixToPostfix.Do(lexed1);
                lexed1 = Injector.Do(lexed1);
                result = Evaluator.Do(lexed1);
        

            } catch (Exception) { }

            if (result == null)
            { return new BadStatement(text, "...", "Failed to evaluate.", lexed); }


            // The postfix list is not kept on this expression; PostfixTokens is null for lines
            // built here.
            MathExpression mathExpression = new MathExpression(text, lexed, null, notation);
            MathOutput output = new MathOutput(mathExpression, result);

            // The total, subtotal, count and average flags are read from lexed1, which by now is
            // the injected postfix list that was evaluated.
            return new ExpressionLine(output, MathLineType.Expression, -1) 
            { 
                HasTotal = lexed1.HasTotal,
                HasSubtotal = lexed1.HasSubtotal,
                HasCount = lexed1.HasCount,
                HasSubcount = lexed1.HasSubcount,
                HasAverage = lexed1.HasAverage,
                LexTokens = lexed, 
            };
        }

        public static EvaluationInfo EvalAndReturnEvalInfo(string expression, NamedTokenDictionary dictionary, ScopeList scope = null)
        {
            // Gathers each stage of one evaluation for inspection: source text and characters,
            // lexed and postfix tokens, the result, its text, and injected tokens.
            EvaluationInfo evalInfo = new EvaluationInfo() { SourceText = expression, SourceArray = expression.ToArray() };
            MathOutput output = EvalAndReturnMathOutput(expression, dictionary, scope);

            evalInfo.LexTokens = output.Expression.LexedTokens;
            evalInfo.PostfixTokens = output.Expression.PostfixTokens;
            evalInfo.ResultToken = output.Result;
            evalInfo.Output = output.FormattedOutput;

            // Injection runs a second time on a clone of the postfix list, only to record its
            // output. The stored postfix list stays as it was.
            evalInfo.InjectTokens = Injector.Do(evalInfo.PostfixTokens.DeepClone());

            return evalInfo;
        }

        public static MathPageLine EvalAndReturnMathLine_ConvertResultToVectorWhenAble(string text, NamedTokenDictionary dictionary, MathPage page)
        {
            // When evaluation failed a bad statement is returned as is.
            MathPageLine evaluated = EvalAndReturnMathLine(text, dictionary, page);
            ExpressionLine line = evaluated as ExpressionLine;
            if (line == null) { return evaluated; }
            
            var output = line.MathOutput.Result;
            // Tokens whose major type is Structure are dropped from a clone. The index steps back
            // after each removal so the token that slides into place is still checked.
            TokenList lexTokensNoStructureTokens = line.LexTokens.DeepClone();

            for (int i = 0; i < lexTokensNoStructureTokens.Count; i++)
            { if (lexTokensNoStructureTokens[i].TypeMajor == MajorType.Structure) { lexTokensNoStructureTokens.RemoveAt(i); i--; } }

            // Only a line with more than one such token, whose last one is a Quanta token, is
            // converted. For example, a last token that prints "3" and a result that prints "9"
            // give the point (3, 9).
            if (lexTokensNoStructureTokens.Count > 1 && lexTokensNoStructureTokens.LastToken().TypeMinor == MinorType.Quanta)
            {
                Vector2D point = ConvertFunctionOutputToVector(line, lexTokensNoStructureTokens);
                Vector2DLiteralToken convertedOutputToken = TokenFactory.NewToken(point);
                
                // The result string, the result token and the formatted output are all replaced,
                // so every view of the line shows the vector.
                line.Result = point.ToString();
                line.MathOutput.SetResult(convertedOutputToken);
                line.MathOutput.SetOutput(convertedOutputToken.ToString());
            }
            return line;
        }

        private static Vector2D ConvertFunctionOutputToVector(MathPageLine line, TokenList lexTokensWithoutStructureTokens) 
        {
	        // double.Parse throws a FormatException when either text is not a number in the
	        // current culture's format.
	        var x = double.Parse(lexTokensWithoutStructureTokens.LastToken().ToString());
            var y = double.Parse(line.Result.ToString());

            return new Vector2D(x, y);
        }
        #endregion

        #region Graphing

        public static List<Vector2D> EvalGraphingCommand(string text, NamedTokenDictionary dictionary)
        {
            // Strips the whole words "graph" and "plot" in any case; the rest is looped over x
            // with the GraphSettings range, in a scope that holds only x.
            string formatedText = RegexTool.Remove(text, @"(?i)\bgraph\b|\bplot\b");
            return EvalLoopForGraphing(dictionary, formatedText);
        }

        public static List<Vector2D> EvalGraphingCommandYPattern(string text, NamedTokenDictionary dictionary)
        { 
            // Strips a "Y" (any case) with optional digits when " =" follows it, then loops the
            // rest over x.
            string formatedText = RegexTool.Remove(text, @"(?i)\bY\d*(?= =)");
            return EvalLoopForGraphing(dictionary, formatedText);
        }

        public static List<Vector2D> EvalFunctionDefinitionForGraphing(string text, NamedTokenDictionary dictionary)
        {
            // Only the text between the first and second "=" is kept, so "f(x)=x^2" plots "x^2"
            // with x as the loop variable.
            string formatedText = text.Split(new char[] { '=' })[1];
            return EvalLoopForGraphing(dictionary, formatedText, "x");
        }

        public static List<Vector2D> EvalLoopForGraphing(string text, NamedTokenDictionary dictionary)
        {
            // Splits at the "(" right after "loop", at every comma, and at the last ")". So
            // "loop(x,x^2,0,10,1)" gives "loop", "x", "x^2", "0", "10", "1" and a trailing empty
            // piece. The expression itself must hold no comma, or the later pieces shift.
            string[] cut = Regex.Split(text, @"(?<=loop)\(|,|\)(?!.*\))");
            bool matchFound = Regex.Match(text, @".\(.+,.+,.+\)").Success;

            // Null is returned only when there are fewer than six pieces and the text also has no
            // "(a,b,c)" shape.
            if (cut.Length < 6 && !matchFound) { return null; }

            string variable = cut[1];
            string formattedText = cut[2];
            double startIndex = double.Parse(cut[3]);
            double endIndex = double.Parse(cut[4]);
            double increment = double.Parse(cut[5]);

            return EvalLoopForGraphing(dictionary, formattedText, variable, startIndex, endIndex, increment);
        }

        private static List<Vector2D> EvalLoopForGraphing(NamedTokenDictionary dictionary, string expression, string variable = "x")
        {
            // Start, end and step come from the shared GraphSettings, so every caller without
            // explicit bounds plots the same range.
            double startIndex = GraphSettings.StartIndex;
            double endIndex = GraphSettings.EndIndex;
            double increment = GraphSettings.InputIncrement;

            return EvalLoopForGraphing(dictionary, expression, variable, startIndex, endIndex, increment);
        }

        private static List<Vector2D> EvalLoopForGraphing(NamedTokenDictionary dictionary, string expression, string variable, double startIndex, double endIndex, double increment)
        {
            // The scope holds only the loop variable, seeded with 0, so the expression cannot use
            // page variables.
            ScopeList scope = new ScopeList();
            VariableToken xToken = new VariableToken(variable, null, TokenFactory.NewToken((Number)0d), SpecificType.Number);
            scope.Add(xToken);

            // The expression is parsed once; LoopCalculator.Loop gets the parsed form with the
            // variable name and the range.
            MathExpression mathExpression = EvalAndReturnMathExpression(expression, dictionary, scope);

            List<Vector2D> points = LoopCalculator.Loop(variable, mathExpression, startIndex, endIndex, increment);

            return points;
        }

        /// <summary>
        /// Page-aware twin of the overload above; it differs only in the scope, which is built from
        /// the page.
        /// </summary>
        public static List<Vector2D> EvalGraphingCommand(string text, NamedTokenDictionary dictionary, MathPage page)
        {
            string formatedText = RegexTool.Remove(text, @"(?i)\bgraph\b|\bplot\b");
            return EvalLoopForGraphing(dictionary, page, formatedText);
        }

        public static List<Vector2D> EvalGraphingCommandYPattern(string text, NamedTokenDictionary dictionary, MathPage page)
        { 
            string formatedText = RegexTool.Remove(text, @"(?i)\bY\d*(?= =)");
            return EvalLoopForGraphing(dictionary, page, formatedText);
        }

        public static List<Vector2D> EvalFunctionDefinitionForGraphing(string text, NamedTokenDictionary dictionary, MathPage page)
        {
            string formatedText = text.Split(new char[] { '=' })[1];
            return EvalLoopForGraphing(dictionary, page, formatedText, "x");
        }

        public static List<Vector2D> EvalLoopForGraphing(string text, NamedTokenDictionary dictionary, MathPage page)
        {
            string[] cut = Regex.Split(text, @"(?<=loop)\(|,|\)(?!.*\))");
            bool matchFound = Regex.Match(text, @".\(.+,.+,.+\)").Success;

            if (cut.Length < 6 && !matchFound) { return null; }

            string variable = cut[1];
            string formattedText = cut[2];
            double startIndex = double.Parse(cut[3]);
            double endIndex = double.Parse(cut[4]);
            double increment = double.Parse(cut[5]);

            return EvalLoopForGraphing(dictionary, page, formattedText, variable, startIndex, endIndex, increment);
        }

        private static List<Vector2D> EvalLoopForGraphing(NamedTokenDictionary dictionary, MathPage page, string expression, string variable = "x")
        {
            double startIndex = GraphSettings.StartIndex;
            double endIndex = GraphSettings.EndIndex;
            double increment = GraphSettings.InputIncrement;

            return EvalLoopForGraphing(dictionary, page, expression, variable, startIndex, endIndex, increment);
        }

        private static List<Vector2D> EvalLoopForGraphing(NamedTokenDictionary dictionary, MathPage page, string expression, string variable, double startIndex, double endIndex, double increment)
        {
            // Page variables are in scope here as well, with the loop variable added to them.
            ScopeList scope = Scoper.BuildScope(page);
            VariableToken xToken = new VariableToken(variable, null, TokenFactory.NewToken((Number)0d), SpecificType.Number);
            scope.Add(xToken);

            MathExpression mathExpression = EvalAndReturnMathExpression(expression, dictionary, scope);

            List <Vector2D> points = LoopCalculator.Loop(variable, mathExpression, startIndex, endIndex, increment);

            return points;
        }
        #endregion

        public static MathPageLine EvalSummationAndReturnMathLine(string text, NamedTokenDictionary dictionary, string variable = "i")
        { 
            // The text splits at the first "(", the last two commas and the closing ")", so
            // "sum(i^2,1,5)" gives the expression, the start 1 and the end 5.
            string[] tempCut = Regex.Split(text, RegexTool.SplitLoopArguments);
            // The start and end go through double.Parse, so text that is not numeric throws rather
            // than returning a bad line.
            string expression = tempCut[1];
            double startIndex = double.Parse(tempCut[2]);
            double endIndex = double.Parse(tempCut[3]);

            ScopeList scope = new ScopeList();
            // The summation variable is seeded with 0 in a fresh scope, so page variables are not
            // visible to the summed expression.
            VariableToken iToken = new VariableToken(variable, null, TokenFactory.NewToken((Number)0d), SpecificType.Number);
            scope.Add(iToken);

            MathExpression mathExpression = EvalAndReturnMathExpression(expression, dictionary, scope);

            // The loop is handed the variable name "i" and a step of 1.
            Number n = (Number)LoopCalculator.SummationLoop(mathExpression, startIndex, endIndex, "i", 1d);

            // The line's display tokens are a single LoopLine token wrapping the whole text,
            // rather than the expression's own tokens.
            return new SummationLine(text, mathExpression.LexedTokens, n) { LexTokens = new TokenList() { { new Token(text, SpecificType.LoopLine, MinorType.Other, MajorType.Other), 0 } } };
        }

        /// <summary>
        /// Same argument split and scope as the summation, but the product is returned as a Number
        /// rather than wrapped in a line.
        /// </summary>
        public static Number EvalProductLoopAndReturnMathLine(string text, NamedTokenDictionary dictionary, string variable = "i")
        {
            string[] tempCut = Regex.Split(text, RegexTool.SplitLoopArguments);
            string expression = tempCut[1];
            double startIndex = double.Parse(tempCut[2]);
            double endIndex = double.Parse(tempCut[3]);

            ScopeList scope = new ScopeList();
            VariableToken iToken = new VariableToken(variable, null, TokenFactory.NewToken((Number)0d), SpecificType.Number);
            scope.Add(iToken);

            MathExpression mathExpression = EvalAndReturnMathExpression(expression, dictionary, scope);

            Number product = (Number)LoopCalculator.ProductLoop(mathExpression, startIndex, endIndex, "i", 1d);

            return product;
        }

        public static TokenList Lex(string expression, NamedTokenDictionary dictionary, ScopeList scope = null)
        { return MathCore.Lex(expression, dictionary, scope); }

        public static TokenList Parse(string expression, NamedTokenDictionary dictionary, ScopeList scope = null)
        { return InfixToPostfix.Do(Lex(expression, dictionary, scope)); }

        /// <summary>
        /// With isInjected true, the list is taken as already injected and goes straight to the
        /// evaluator. Otherwise injection runs first.
        /// </summary>
        public static LiteralToken Eval(TokenList parsedExpression, bool isInjected = true) 
        {
            if (isInjected) { return Evaluator.Do(parsedExpression); }

            parsedExpression = Injector.Do(parsedExpression);
            return Evaluator.Do(parsedExpression);
        }

        public static LiteralToken Eval(string expression, NamedTokenDictionary dictionary, ScopeList scope = null)
        { return Evaluator.Do(Injector.Do(InfixToPostfix.Do(Lex(expression, dictionary, scope)))); }

        /// <summary>
        /// Copies the characters one by one into a new array; the result matches
        /// string.ToCharArray.
        /// </summary>
        public static char[] Split(string expression) 
        {
            List<char> list = new List<char>();
            foreach(char c in expression) { list.Add(c); }
            return list.ToArray();    
        }

        /// <summary>
        /// Numbers and Qunits are rounded or chopped to settings.RoundPrecision according to
        /// RoundMode, and fractions use their own text. A null token, any other type, or any other
        /// RoundMode leaves the result null.
        /// </summary>
        public static string ExtractAndFormatValueFromLiteralToken(LiteralToken t, ViewSettings settings) 
        {
            string value = null;
            if (t != null)
            {
                if (t.Type == SpecificType.Number)
                {
                    var nlt = (NumberLiteralToken)t;
                    var number = nlt.Value.DecimalValue;

                    switch (settings.RoundMode)
                    {
                        case RoundMode.Round:
                            value = nlt.Value.ToStringRound(settings.RoundPrecision);
                            break;

                        case RoundMode.Chop:
                            value = nlt.Value.ToStringChop(settings.RoundPrecision);
                            break;
                    }
                    
                }
                else if (t.Type == SpecificType.Qunit)
                {
                    var qlt = (QunitLiteralToken)t;
                    var q = (double)qlt.Value.Value;

                    switch (settings.RoundMode)
                    {
                        case RoundMode.Round:
                            value = qlt.Value.ToStringRound(settings.RoundPrecision);
                            break;

                        case RoundMode.Chop:
                            value = qlt.Value.ToStringChop(settings.RoundPrecision);
                            break;
                    }
                }
                else if (t.Type == SpecificType.Fraction)
                {
                    value = (t as FractionLiteralToken).ToString();
                }
            }

            return value;
        }

        /// <summary>
        /// Unlike the formatting variant, this applies no rounding. Every non-null token gets some
        /// text, falling back to the token's own ToString.
        /// </summary>
        public static string ExtractValueFromLiteralToken(LiteralToken t)
        {
            if (t == null) { return null; }
            string value = null;
            if (t.Type == SpecificType.Number)
            { value = (t as NumberLiteralToken).ToString(); }
            else if (t.Type == SpecificType.Qunit)
            { value = (t as QunitLiteralToken).Value.ToString(); } 
            else if(t.Type == SpecificType.Fraction)
            { value = (t as FractionLiteralToken).ToString(); }
            else
            { value = t.ToString(); }
            return value;
        }

        /// <summary>
        /// Named double constants; Tau is derived as twice Pi.
        /// </summary>
        public static class Constant
        {
            public const double Pi = 3.141592653589793,   //Circle constant
                                Tau = Pi * 2.0,           //Circle constant
                                Phi = 1.618033988749895,  //Divine proportion
                                Gamma = 0.5772156649015329,
                                e = 2.71828182845905, 
                                PlasticConstant = 1.324717957244746;

            public const double Wau = 1.0;
        }
    }
}
