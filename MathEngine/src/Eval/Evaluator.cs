/*
 * Reduces a token list in postfix order, where each function token follows its operands, to a
 * single literal result. Do runs Functions, which walks the list from left to right. For each
 * function token it reads the operands before it (one, two, or as many as a user or custom
 * function declares) and picks a handler by the operands' specific types and the function's
 * interfaces. ConsumeFunction then replaces the operands and the function token with the result in
 * place, and it moves the loop index back so that the result can feed the next function to its
 * right. User-defined and custom functions evaluate their bodies by calling Do recursively, and
 * trig functions read the shared static Mode.
 */
using MathEngine.DataTypes;
using MathEngine.Functions;
using MathEngine.Tokens;
using MathEngine.Tokens.DictionaryTokens;
using MathEngine.Tokens.LiteralTokens;
using MathEngine.Tokens.ScopeTokens;
using MathEngine.TokenDataStructures;
using System;

namespace MathEngine.Eval
{
    /// <summary>
    /// Holds no state besides Mode; every other method receives the token list and loop index as
    /// arguments.
    /// </summary>
    public static class Evaluator
    {
        /// <summary>
        /// Angle unit passed to the trig functions for Number and Percent operands. It is
        /// process-wide, so setting it affects every later evaluation, and until it is assigned it
        /// holds default(AngleUnit).
        /// </summary>
        public static AngleUnit Mode;

        /// <summary>
        /// Evaluates tokens in place and returns the literal left at index 0. It returns null when
        /// any exception escapes Functions or when index 0 holds null. A bare unit result is turned
        /// into a quantity of one of that unit, and a physical quantity token into its literal
        /// form, so callers always receive a LiteralToken or null.
        /// </summary>
        public static LiteralToken Do(TokenList tokens)
        {
            try
            {
                // The list is modified as each function is reduced, so a failure partway leaves
                // the caller's TokenList partly reduced when null is returned.
                Functions(tokens);
            }
            catch (Exception)
            {
                // Every exception type ends here, so failed casts, index errors and failures
                // inside nested Do calls all surface only as null.
                return null;
            }

            // After a full reduction the single result sits at index 0. Any tokens left after it,
            // from functions that no handler matched, are ignored.
            if (tokens[0] == null) return null;

            if (tokens[0].Type == SpecificType.Unit) 
            {
                // For a lone unit token u this yields a Qunit of value 1 in u, wrapped as a
                // QunitLiteralToken.
                tokens[0] = new QunitLiteralToken(new Qunit((Number)1d, (tokens[0] as UnitToken).Unit));
            }

            if (tokens[0].Type == SpecificType.PhysicalQuantityType)
            {
                tokens[0] = new PhysicalQuantityLiteralToken((tokens[0] as PhysicalQuantityToken).PhysicalQuantity);
            }

            // Any other result type at index 0 has to be a LiteralToken already for this cast to
            // succeed.
            return (LiteralToken)tokens[0];
        }

        /// <summary>
        /// Scans from left to right and passes over literal and other non-function tokens. Each
        /// handler shrinks the list and moves i back to the inserted result, so tokens.Count is
        /// read again on every iteration.
        /// </summary>
        public static void Functions(TokenList tokens)
        {
            Token currentToken = null;
            Token param1 = null;
            Token param2 = null;

            for (int i = 0; i < tokens.Count; i++)
            {
                currentToken = tokens[i];

                // User-defined and custom function tokens are excluded here so that they reach
                // their own branches below instead of the ParamType dispatch.
                if (currentToken.TypeMajor == MajorType.Function && currentToken.Type != SpecificType.UserDefinedFunction 
                    && currentToken.Type != SpecificType.CustomFunction)
                {
                    Function currentFunction = (currentToken as FunctionToken).Function;

                    //function may not exist/be implemented yet
                    if (currentFunction == null) return;

                    if (currentFunction.ParamType == ParamAmount.Unary)
                    {
                        // In postfix order the single operand is the token directly before the
                        // function.
                        param1 = tokens[i - 1];
                        UnaryFunctions(tokens, currentToken, currentFunction, param1, ref i);
                    }
                    else if (currentFunction.ParamType == ParamAmount.Binary)
                    {
                        // The left operand sits two places back and the right operand directly
                        // before the function: for [5, 3, f] with i = 2, param1 is 5 and param2 is
                        // 3.
                        param1 = tokens[i - 2]; param2 = tokens[i - 1];
                        BinaryFunctions(tokens, currentToken, param1, param2, ref i);
                    }
                    else if (currentFunction.ParamType == ParamAmount.Tertiary)
                    {
                        // No operands are read here; the handler works from the token alone.
                        TertiaryFunctions(tokens, currentToken, ref i);
                    }
                }

                else if (currentToken.Type == SpecificType.UserDefinedFunction)
                {
                    // User and custom functions locate their own arguments from their declared
                    // parameter count.
                    UserDefinedFunction(tokens, currentToken, ref i);
                }

                else if (currentToken.Type == SpecificType.CustomFunction)
                {
                    CustomFunction(tokens, currentToken, ref i);
                }
            }
        }

        /// <summary>
        /// Handles one-operand functions. WhatIs is split off first because it takes units and
        /// physical quantities. Other functions are split into trig and non-trig, then by operand
        /// type; the function is cast to the matching interface, the result is wrapped by
        /// TokenFactory and one operand is consumed. Operand types with no branch leave the list
        /// unchanged.
        /// </summary>
        public static void UnaryFunctions(TokenList tokens, Token currentToken, Function funct, Token param, ref int i)
        {
            if (funct.Name == FunctionName.WhatIs)
            {
                Evaluator.WhatIs(tokens, currentToken, funct, param, ref i);
                return;
            }


            if (currentToken.Type == SpecificType.TrigFunction)
            {
                if (param.Type == SpecificType.Number)
                {
                    Number n = (param as NumberLiteralToken).Value;
                    // The trig result goes through Round.FixRoundingError with 10 before it
                    // becomes a Number, and the angle unit comes from Mode.
                    ConsumeFunction(TokenFactory.NewToken((Number)Round.FixRoundingError((double)(funct as ITrigFunction).Process(n, Mode), 10)), tokens, ref i);
                }
                else if(param.Type == SpecificType.Percent)
                {
                    Percent p = (param as PercentLiteralToken).Value;
                    // A percent is passed to the trig function as its double value, together with
                    // Mode.
                    ConsumeFunction(TokenFactory.NewToken((Number)Round.FixRoundingError(((currentToken as FunctionToken).Function as ITrigFunction).Process((double)p, Mode), 10)), tokens, ref i);
                }
                else if (param.Type == SpecificType.Qunit)
                {
                    Qunit q = (param as QunitLiteralToken).Value;
                    // Quantity operands call Process without Mode, because the Qunit carries its
                    // own unit.
                    ConsumeFunction(TokenFactory.NewToken((Number)Round.FixRoundingError(((currentToken as FunctionToken).Function as ITrigFunction).Process(q), 10)), tokens, ref i);
                }
            }

            else
            {
                if (param.Type == SpecificType.Number)
                {
                    Number num = (param as NumberLiteralToken).Value;
                    ConsumeFunction(TokenFactory.NewToken(((currentToken as FunctionToken).Function as INumberUnaryFunction).Process(num)), tokens, ref i);
                }
                else if (param.Type == SpecificType.Percent)
                {
                    Percent p = (param as PercentLiteralToken).Value;
                    ConsumeFunction(TokenFactory.NewToken(((currentToken as FunctionToken).Function as IPercentUnaryFunction).Process(p)), tokens, ref i);
                }
                else if (param.Type == SpecificType.Qunit)
                {
                    Qunit q = (param as QunitLiteralToken).Value;

                    // A function that declares a PhysicalQuantity return type is reached through
                    // IUnitUnaryFunction even for a Qunit operand. All other functions are reached
                    // through IQunitUnaryFunction.
                    if (funct.ReturnType == ReturnType.PhysicalQuantity)
                    {
                        ConsumeFunction(TokenFactory.NewToken((funct as IUnitUnaryFunction).Process(q)), tokens, ref i);
                    }
                    else
                    {
                        ConsumeFunction(TokenFactory.NewToken((funct as IQunitUnaryFunction).Process(q)), tokens, ref i);
                    }
                }
                else if (param.Type == SpecificType.Vector2D)
                {
                    Vector2D v = (param as Vector2DLiteralToken).Value;
                    ConsumeFunction(TokenFactory.NewToken(((currentToken as FunctionToken).Function as IVector2DUnaryFunction).Process(v)), tokens, ref i);
                }
                else if (param.Type == SpecificType.Vector3D)
                {
                    Vector3D v = (param as Vector3DLiteralToken).Value;
                    ConsumeFunction(TokenFactory.NewToken(((currentToken as FunctionToken).Function as IVector3DUnaryFunction).Process(v)), tokens, ref i);
                }
                else if (param.Type == SpecificType.Bool)
                {
                    bool b = (param as BoolLiteralToken).Value;
                    ConsumeFunction(TokenFactory.NewToken(((currentToken as FunctionToken).Function as IBoolUnaryFunction).Process(b)), tokens, ref i);
                }
                else if (param.Type == SpecificType.Unit)
                {
                    Unit u = (param as UnitToken).Unit;
                    // A bare unit operand is passed to IUnitUnaryFunction, and whatever it returns
                    // is wrapped by TokenFactory.
                    ConsumeFunction(TokenFactory.NewToken(((currentToken as FunctionToken).Function as IUnitUnaryFunction).Process(u)), tokens, ref i);
                }
            }
        }

        /// <summary>
        /// Routes a two-operand function by the type of its left operand, and each handler then
        /// branches on the right operand. A left operand of any other type leaves the function
        /// token in place.
        /// </summary>
        public static void BinaryFunctions(TokenList tokens, Token currentToken, Token param1, Token param2, ref int i)
        {
            if (param1.Type == SpecificType.Number)
            {
                BinaryParam1NumberFunctions(tokens, currentToken, param1, param2, ref i);
            }
            else if (param1.Type == SpecificType.Percent)
            {
                BinaryParam1PercentFunctions(tokens, currentToken, param1, param2, ref i);
            }
            else if (param1.Type == SpecificType.Qunit)
            {
                BinaryParam1QunitFunctions(tokens, currentToken, param1, param2, ref i);
            }
            else if (param1.Type == SpecificType.Vector2D)
            {
                BinaryParam1Vector2DFunctions(tokens, currentToken, param1, param2, ref i);
            }
            else if (param1.Type == SpecificType.Vector3D)
            {
                BinaryParam1Vector3DFunctions(tokens, currentToken, param1, param2, ref i);
            }
            else if (param1.Type == SpecificType.Bool)
            {
                BinaryParam1BoolFunctions(tokens, currentToken, param1, param2, ref i);
            }
            else if (param1.Type == SpecificType.Unit)
            {
                BinaryParam1UnitFunctions(tokens, currentToken, param1, param2, ref i);
            }
            else if (param1.Type == SpecificType.PhysicalQuantityType)
            {
                BinaryParam1PhysicalQuantityFunctions(tokens, currentToken, param1, param2, ref i);
            }
        }

        /// <summary>
        /// Chooses a case by the lower-cased lexeme. The only case, "summation", breaks without
        /// touching tokens or i, so the function token stays in the list.
        /// </summary>
        public static void TertiaryFunctions(TokenList tokens, Token token, ref int i)
        {
            switch (token.Lexeme.ToLower())
            {
                case "summation":
                    break;
            }
        }

        /// <summary>
        /// Evaluates a function defined in the expression language. It binds the argument tokens
        /// before it to the declared parameter names in a deep copy of the definition's scope,
        /// evaluates the body through Injector and a recursive Do, and replaces the arguments and
        /// the function token with the result.
        /// </summary>
        public static void UserDefinedFunction(TokenList tokens, Token token, ref int i)
        {
            FunctionDefinitionToken funDef = (FunctionDefinitionToken)token;
            // Deep cloning keeps the bindings made below out of the scope stored on the
            // definition.
            ScopeList deepScope = (ScopeList)funDef.Scope.DeepClone();
            // The arguments are the Param.Length tokens directly before the function, in
            // declaration order. For f(x, y) in [3, 4, f] with i = 2, currentParam starts at 0, so
            // x is bound to 3 and y to 4.
            int currentParam = i - funDef.Function.Param.Length;

            //copies the scope and fills in variables for the params
            foreach (string param in funDef.Function.Param)
            {
                // A non-literal argument makes this cast throw, and Do then returns null.
                LiteralToken param1 = (LiteralToken)tokens[currentParam];

                // Only Number and Qunit arguments are bound, and any other literal type is
                // skipped. currentParam still advances in that case, so later arguments stay
                // matched to their names.
                if (param1.Type == SpecificType.Number)
                {
                    NumberLiteralToken num = (NumberLiteralToken)tokens[currentParam];
                    // A fresh literal is created, so the variable does not share the token object
                    // held in the list.
                    deepScope.AddOrUpdate(new VariableToken(param, null, new NumberLiteralToken(num.Value), SpecificType.Number));
                }
                else if (param1.Type == SpecificType.Qunit)
                {
                    QunitLiteralToken num = (QunitLiteralToken)tokens[currentParam];
                    deepScope.AddOrUpdate(new VariableToken(param, null, new QunitLiteralToken(num.Value), SpecificType.Qunit));
                }
                currentParam++;
            }

            // UpdateVariables works on the stored ParsedExpression, while Injector.Do and the
            // nested Do receive a deep clone of it.
            Injector.UpdateVariables(funDef.Function.ParsedExpression, deepScope);
            // The nested Do result replaces the function token and all Param.Length arguments, and
            // ConsumeFunction moves i back to that result.
            ConsumeFunction
                (
                    Do(Injector.Do(funDef.Function.ParsedExpression.DeepClone())),
                    tokens,
                    ref i,
                    funDef.Function.Param.Length
                );
        }

        /// <summary>
        /// Follows the same flow as UserDefinedFunction, but binds the parameters in a new, empty
        /// ScopeList, so the scope passed to UpdateVariables holds only the argument bindings.
        /// </summary>
        public static void CustomFunction(TokenList tokens, Token token, ref int i)
        {
            CustomFunctionToken funDef = (CustomFunctionToken)token;
            ScopeList deepScope = new ScopeList();
            int currentParam = i - funDef.Function.Param.Length;

            //fills in variables for the params in a new scope
            foreach (string param in funDef.Function.Param)
            {
                LiteralToken param1 = (LiteralToken)tokens[currentParam];

                if (param1.Type == SpecificType.Number)
                {
                    var num = (NumberLiteralToken)tokens[currentParam];
                    deepScope.AddOrUpdate(new VariableToken(param, null, new NumberLiteralToken(num.Value), SpecificType.Number));
                }
                else if (param1.Type == SpecificType.Qunit)
                {
                    var num = (QunitLiteralToken)tokens[currentParam];
                    deepScope.AddOrUpdate(new VariableToken(param, null, new QunitLiteralToken(num.Value), SpecificType.Qunit));
                }
                currentParam++;
            }

            Injector.UpdateVariables(funDef.Function.ParsedExpression, deepScope);
            ConsumeFunction
                (
                    Do(Injector.Do(funDef.Function.ParsedExpression.DeepClone())),
                    tokens,
                    ref i,
                    funDef.Function.Param.Length
                );
        }

        /// <summary>
        /// Handles a Number left operand by branching on the type of the right operand. Every
        /// branch consumes both operands and the function token.
        /// </summary>
        public static void BinaryParam1NumberFunctions(TokenList tokens, Token currentToken, Token param1, Token param2, ref int i)
        {
            if (param2.Type == SpecificType.Number)
            {
                Number num1 = (param1 as NumberLiteralToken).Value;
                Number num2 = (param2 as NumberLiteralToken).Value;
                var function = (currentToken as FunctionToken).Function;

                // When both operands are numbers, the interfaces are tested in this order and the
                // first match wins. A function that implements none of the first three is cast to
                // INumberBoolBinaryFunction.
                if(function is INumberBinaryFunction)
                {
                    ConsumeFunction(TokenFactory.NewToken((function as INumberBinaryFunction).Process(num1, num2)), tokens, ref i, 2);
                }
                else if (function is INumberOnlyBinaryFunction)
                {
                    ConsumeFunction(TokenFactory.NewToken((function as INumberOnlyBinaryFunction).Process(num1, num2)), tokens, ref i, 2);
                }
                else if (function is IPercentReturnType)
                {
                    ConsumeFunction(TokenFactory.NewToken((function as IPercentReturnType).Process(num1, num2)), tokens, ref i, 2);
                }
                else
                {
                    ConsumeFunction(TokenFactory.NewToken((function as INumberBoolBinaryFunction).Process(num1, num2)), tokens, ref i, 2);
                }
            }
            else if (param2.Type == SpecificType.Percent)
            {
                Number num = (param1 as NumberLiteralToken).Value;
                Percent p = (param2 as PercentLiteralToken).Value;
                ConsumeFunction(TokenFactory.NewToken(((currentToken as FunctionToken).Function as INumberBinaryFunction).Process(num, p)), tokens, ref i, 2);
            }
            else if (param2.Type == SpecificType.Qunit)
            {
                Number num = (param1 as NumberLiteralToken).Value;
                Qunit q = (param2 as QunitLiteralToken).Value;
                ConsumeFunction(TokenFactory.NewToken(((currentToken as FunctionToken).Function as INumberBinaryFunction).Process(num, q)), tokens, ref i, 2);
            }
            else if (param2.Type == SpecificType.Unit)
            {
                Number num = (param1 as NumberLiteralToken).Value;
                Unit unit = (param2 as UnitToken).Unit;
                // A number followed by a unit goes to IUnitSpecialBinaryFunction with the raw
                // Number and Unit.
                ConsumeFunction(TokenFactory.NewToken(((currentToken as FunctionToken).Function as IUnitSpecialBinaryFunction).Process(num, unit)), tokens, ref i, 2);
            }
            else if(param2.Type == SpecificType.Vector2D)
            {
                Number num = (param1 as NumberLiteralToken).Value;
                Vector2D vec = (param2 as Vector2DLiteralToken).Value;
                // Here the number comes first in the scaling call; the order with the vector first
                // is handled in the vector handlers.
                ConsumeFunction(TokenFactory.NewToken(((currentToken as FunctionToken).Function as IVectorScaling).Process(num, vec)), tokens, ref i, 2);
            }
            else if (param2.Type == SpecificType.Vector3D)
            {
                Number num = (param1 as NumberLiteralToken).Value;
                Vector3D vec = (param2 as Vector3DLiteralToken).Value;
                ConsumeFunction(TokenFactory.NewToken(((currentToken as FunctionToken).Function as IVectorScaling).Process(num, vec)), tokens, ref i, 2);
            }
            else if (param1.Type == SpecificType.Number && param2.Type == SpecificType.NumberBase)
            {
                Number num = (param1 as NumberLiteralToken).Value;
                // The base token carries an int base, and the function is cast to
                // ChangeNumberBase.
                int numBase = (param2 as NumberBaseToken).Base;
                ConsumeFunction(TokenFactory.NewToken(((currentToken as FunctionToken).Function as ChangeNumberBase).Process(num, numBase)), tokens, ref i, 2);
            }
        }

        /// <summary>
        /// Handles a Percent left operand. For Number and Percent right operands the interfaces are
        /// tried in order: IPercentBinaryFunction, IPercentBinaryFunction2, then
        /// IPercentReturnType. A Qunit right operand is handled only through
        /// IPercentBinaryFunction, and unmatched combinations leave the tokens as they are.
        /// </summary>
        public static void BinaryParam1PercentFunctions(TokenList tokens, Token currentToken, Token param1, Token param2, ref int i)
        {
            Percent p = (param1 as PercentLiteralToken).Value;
            Function function = (currentToken as FunctionToken).Function;

            if (param2.Type == SpecificType.Number)
            {
                if (function is IPercentBinaryFunction)
                {
                    Number num = (param2 as NumberLiteralToken).Value;
                    ConsumeFunction(TokenFactory.NewToken(((currentToken as FunctionToken).Function as IPercentBinaryFunction).Process(p, num)), tokens, ref i, 2);
                }
                else if (function is IPercentBinaryFunction2)
                {
                    Number num = (param2 as NumberLiteralToken).Value;
                    ConsumeFunction(TokenFactory.NewToken(((currentToken as FunctionToken).Function as IPercentBinaryFunction2).Process(p, num)), tokens, ref i, 2);
                }
                else if (function is IPercentReturnType)
                {
                    Number num = (param2 as NumberLiteralToken).Value;
                    ConsumeFunction(TokenFactory.NewToken(((currentToken as FunctionToken).Function as IPercentReturnType).Process(p, num)), tokens, ref i, 2);
                }
            }
            else if (param2.Type == SpecificType.Percent)
            {
                if (function is IPercentBinaryFunction)
                {
                    Percent percent = (param2 as PercentLiteralToken).Value;
                    // When both operands are percents, the result of IPercentBinaryFunction is
                    // cast to Number before wrapping, so TokenFactory builds a number token.
                    Number n = (Number)((currentToken as FunctionToken).Function as IPercentBinaryFunction).Process(p, percent);
                    ConsumeFunction(TokenFactory.NewToken(n), tokens, ref i, 2);
                }
                else if (function is IPercentBinaryFunction2)
                {
                    Percent percent = (param2 as PercentLiteralToken).Value;
                    ConsumeFunction(TokenFactory.NewToken(((currentToken as FunctionToken).Function as IPercentBinaryFunction2).Process(p, percent)), tokens, ref i, 2);
                }
                else if (function is IPercentReturnType)
                {
                    Percent percent = (param2 as PercentLiteralToken).Value;
                    ConsumeFunction(TokenFactory.NewToken(((currentToken as FunctionToken).Function as IPercentReturnType).Process(p, percent)), tokens, ref i, 2);
                }
            }
            else if (param2.Type == SpecificType.Qunit)
            {
                if (function is IPercentBinaryFunction)
                {
                    Qunit q = (param2 as QunitLiteralToken).Value;
                    ConsumeFunction(TokenFactory.NewToken(((currentToken as FunctionToken).Function as IPercentBinaryFunction).Process(p, q)), tokens, ref i, 2);
                }
            }
        }

        /// <summary>
        /// Handles a Qunit left operand; combinations not listed below leave the tokens unchanged.
        /// </summary>
        public static void BinaryParam1QunitFunctions(TokenList tokens, Token currentToken, Token param1, Token param2, ref int i)
        {
            if (param2.Type == SpecificType.Number)
            {
                Qunit q = (param1 as QunitLiteralToken).Value;
                Number num = (param2 as NumberLiteralToken).Value;
                ConsumeFunction(TokenFactory.NewToken(((currentToken as FunctionToken).Function as IQunitBinaryFunction).Process(q, num)), tokens, ref i, 2);
            }
            else if (param2.Type == SpecificType.Percent)
            {
                Qunit q = (param1 as QunitLiteralToken).Value;
                Percent p = (param2 as PercentLiteralToken).Value;
                ConsumeFunction(TokenFactory.NewToken(((currentToken as FunctionToken).Function as IQunitBinaryFunction).Process(q, p)), tokens, ref i, 2);
            }
            else if (param2.Type == SpecificType.Qunit)
            {
                Qunit q1 = (param1 as QunitLiteralToken).Value;
                Qunit q2 = (param2 as QunitLiteralToken).Value;
                var function = (currentToken as FunctionToken).Function;

                if(function is IQunitBinaryFunction)
                {
                    var number = (function as IQunitBinaryFunction).Process(q1, q2);
                    // When the resulting quantity's unit fingerprint is dimensionless, it is
                    // replaced by a plain Number built from its value. Otherwise the Qunit result
                    // is kept.
                    var converted = Evaluator.Check_If_Dimensionless_And_Convert_To_Number(number);

                    if (converted == null)
                        ConsumeFunction(TokenFactory.NewToken(number), tokens, ref i, 2);
                    else
                        ConsumeFunction(TokenFactory.NewToken(converted), tokens, ref i, 2);
                }
                else if(function is IQunitBoolBinaryFunction)
                {
                    bool b = (function as IQunitBoolBinaryFunction).Process(q1, q2);
                    ConsumeFunction(TokenFactory.NewToken(b), tokens, ref i, 2);
                }
            }
            else if(param2.Type == SpecificType.Unit)
            {
                Qunit q = (param1 as QunitLiteralToken).Value;
                Unit u = (param2 as UnitToken).Unit;
                var function = (currentToken as FunctionToken).Function;

                // ConvertUnit is tested before IUnitSpecialBinaryFunction, so a function that
                // matches both takes the conversion path.
                if(function is ConvertUnit)
                {
                    ConsumeFunction(TokenFactory.NewToken((function as ConvertUnit).Process(q, u)), tokens, ref i, 2);
                }
                else if(function is IUnitSpecialBinaryFunction)
                {
                    ConsumeFunction(TokenFactory.NewToken((function as IUnitSpecialBinaryFunction).Process(q, u)), tokens, ref i, 2);
                }
            }
        }

        /// <summary>
        /// Handles a 2D vector left operand. A Number right operand is scaled through
        /// IVectorScaling with the vector first, while Percent and Vector2D right operands go
        /// through IVector2DBinaryFunction.
        /// </summary>
        public static void BinaryParam1Vector2DFunctions(TokenList tokens, Token currentToken, Token param1, Token param2, ref int i)
        {
            if (param2.Type == SpecificType.Number)
            {
                Vector2D v = (param1 as Vector2DLiteralToken).Value;
                Number num = (param2 as NumberLiteralToken).Value;
                ConsumeFunction(TokenFactory.NewToken(((currentToken as FunctionToken).Function as IVectorScaling).Process(v, num)), tokens, ref i, 2);
            }
            else if (param2.Type == SpecificType.Percent)
            {
                Vector2D v = (param1 as Vector2DLiteralToken).Value;
                Percent p = (param2 as PercentLiteralToken).Value;
                ConsumeFunction(TokenFactory.NewToken(((currentToken as FunctionToken).Function as IVector2DBinaryFunction).Process(v, p)), tokens, ref i, 2);
            }
            else if (param2.Type == SpecificType.Vector2D)
            {
                Vector2D v1 = (param1 as Vector2DLiteralToken).Value;
                Vector2D v2 = (param2 as Vector2DLiteralToken).Value;
                ConsumeFunction(TokenFactory.NewToken(((currentToken as FunctionToken).Function as IVector2DBinaryFunction).Process(v1, v2)), tokens, ref i, 2);
            }
        }

        /// <summary>
        /// Mirrors the 2D handler for 3D vectors, using IVector3DBinaryFunction for Percent and
        /// Vector3D right operands.
        /// </summary>
        public static void BinaryParam1Vector3DFunctions(TokenList tokens, Token currentToken, Token param1, Token param2, ref int i)
        {
            if (param2.Type == SpecificType.Number)
            {
                Vector3D v = (param1 as Vector3DLiteralToken).Value;
                Number num = (param2 as NumberLiteralToken).Value;
                ConsumeFunction(TokenFactory.NewToken(((currentToken as FunctionToken).Function as IVectorScaling).Process(v, num)), tokens, ref i, 2);
            }
            else if (param2.Type == SpecificType.Percent)
            {
                Vector3D v = (param1 as Vector3DLiteralToken).Value;
                Percent p = (param2 as PercentLiteralToken).Value;
                ConsumeFunction(TokenFactory.NewToken(((currentToken as FunctionToken).Function as IVector3DBinaryFunction).Process(v, p)), tokens, ref i, 2);
            }
            else if (param2.Type == SpecificType.Vector3D)
            {
                Vector3D v1 = (param1 as Vector3DLiteralToken).Value;
                Vector3D v2 = (param2 as Vector3DLiteralToken).Value;
                ConsumeFunction(TokenFactory.NewToken(((currentToken as FunctionToken).Function as IVector3DBinaryFunction).Process(v1, v2)), tokens, ref i, 2);
            }
        }

        /// <summary>
        /// Handles only a Bool right operand; any other type leaves the tokens in place.
        /// </summary>
        public static void BinaryParam1BoolFunctions(TokenList tokens, Token currentToken, Token param1, Token param2, ref int i)
        {
            if (param2.Type == SpecificType.Bool)
            {
                bool b1 = (param1 as BoolLiteralToken).Value;
                bool b2 = (param2 as BoolLiteralToken).Value;
                ConsumeFunction(TokenFactory.NewToken(((currentToken as FunctionToken).Function as IBoolBinaryFunction).Process(b1, b2)), tokens, ref i, 2);
            }
        }

        /// <summary>
        /// On this path param1.Type is always Unit, and it is passed to TokenFactory along with
        /// each result.
        /// </summary>
        public static void BinaryParam1UnitFunctions(TokenList tokens, Token currentToken, Token param1, Token param2, ref int i)
        {
            if (param2.Type == SpecificType.Unit)
            {
                Unit unit1 = (param1 as UnitToken).Unit;
                Unit unit2 = (param2 as UnitToken).Unit;
                ConsumeFunction(TokenFactory.NewToken(((currentToken as FunctionToken).Function as IUnitBinaryFunction).Process(unit1, unit2), param1.Type), tokens, ref i, 2);
            }
            else if (param2.Type == SpecificType.Number)
            {
                Unit unit1 = (param1 as UnitToken).Unit;
                Number num = (param2 as NumberLiteralToken).Value;
                // A Number right operand is handled by casting the function to Exponentiate.
                ConsumeFunction(TokenFactory.NewToken(((currentToken as FunctionToken).Function as Exponentiate).Process(unit1, num), param1.Type), tokens, ref i, 2);
            }
        }

        /// <summary>
        /// Handles a PhysicalQuantityToken left operand. Results are built directly as
        /// PhysicalQuantityToken, which selects the PhysicalQuantityToken overload of
        /// ConsumeFunction.
        /// </summary>
        public static void BinaryParam1PhysicalQuantityFunctions(TokenList tokens, Token currentToken, Token param1, Token param2, ref int i)
        {
            var function = (currentToken as FunctionToken).Function;

            if (param2.Type == SpecificType.PhysicalQuantityType)
            {
                PhysicalQuantity pq1 = (param1 as PhysicalQuantityToken).PhysicalQuantity;
                PhysicalQuantity pq2 = (param2 as PhysicalQuantityToken).PhysicalQuantity;
                ConsumeFunction(new PhysicalQuantityToken((function as IPhysicalQuantityBinaryFunction).Process(pq1, pq2)), tokens, ref i, 2);
            }
            else if (param2.Type == SpecificType.Number && function.Name == FunctionName.Exponentiation)
            {
                PhysicalQuantity pq1 = (param1 as PhysicalQuantityToken).PhysicalQuantity;
                Number num = (param2 as NumberLiteralToken).Value;
                ConsumeFunction
                    (
                        new PhysicalQuantityToken(UnitFingerprint.Exponentiate_DoNotAddSuperscript(pq1, (int)(double)num)),
                        tokens, 
                        ref i, 
                        2
                    );
            }
        }

        /// <summary>
        /// Handles WhatIs for Unit, Qunit and PhysicalQuantity operands, each through its matching
        /// Process overload, consuming one operand. The last test is a separate if, but the operand
        /// types exclude one another, so at most one branch runs. Other operand types leave the
        /// tokens unchanged.
        /// </summary>
        public static void WhatIs(TokenList tokens, Token currentToken, Function funct, Token param, ref int i)
        {
            if (param.Type == SpecificType.Unit)
            {
                Unit unit = (param as UnitToken).Unit;
                ConsumeFunction(TokenFactory.NewToken(((currentToken as FunctionToken).Function as MathEngine.Functions.WhatIs).Process(unit)), tokens, ref i, 1);
            }
            else if (param.Type == SpecificType.Qunit)
            {
                Qunit qunit = (param as QunitLiteralToken).Value;
                ConsumeFunction(TokenFactory.NewToken(((currentToken as FunctionToken).Function as MathEngine.Functions.WhatIs).Process(qunit)), tokens, ref i, 1);
            }
            if (param.Type == SpecificType.PhysicalQuantityType)
            {
                PhysicalQuantity pq = (param as PhysicalQuantityToken).PhysicalQuantity;
                ConsumeFunction(TokenFactory.NewToken(((currentToken as FunctionToken).Function as MathEngine.Functions.WhatIs).Process(pq)), tokens, ref i, 1);
            }
        }

        /// <summary>
        /// Returns a Number when the quantity's unit has a dimensionless fingerprint, and null
        /// otherwise; the Qunit handler uses the null to keep the Qunit result.
        /// </summary>
        public static Number Check_If_Dimensionless_And_Convert_To_Number(Qunit q)
        {
            if (q.Unit.PhysicalQuantity.Fingerprint.IsDimensionaless())
            {
                return new Number((double)q.Value, 10);
            }
            return null;
        }

        /// <summary>
        /// For a unit alone, a dimensionless unit yields the Number 1, and any other unit yields
        /// null.
        /// </summary>
        public static Number Check_If_Dimensionless_And_Convert_To_Number(Unit u)
        {
            if (u.PhysicalQuantity.Fingerprint.IsDimensionaless())
            {
                return new Number(1d, 10);
            }
            return null;
        }

        /// <summary>
        /// Replaces the function token at i and the numberOfParams tokens before it with
        /// answerToken. The function token is removed first, then each operand from i - 1 backward.
        /// Trace for [a, b, f] with i = 2 and two parameters: remove f, then b at 1, then a at 0,
        /// insert the answer at 0 and set i to 0, so the caller's i++ resumes at the token after
        /// the result.
        /// </summary>
        public static void ConsumeFunction(Token answerToken, TokenList tokens, ref int i, int numberOfParams = 1)
        {
            tokens.RemoveAt(i);
            for (int x = 0; x < numberOfParams; x++)
            {
                tokens.RemoveAt(i - 1 - x);
            }
            tokens.Insert(i - numberOfParams, answerToken);
            i = i - numberOfParams;
        }

        /// <summary>
        /// Has the same body as the Token overload. C# selects this overload when the argument's
        /// static type is PhysicalQuantityToken, as in the physical quantity handler.
        /// </summary>
        public static void ConsumeFunction(PhysicalQuantityToken answerToken, TokenList tokens, ref int i, int numberOfParams = 1)
        {
            tokens.RemoveAt(i);
            for (int x = 0; x < numberOfParams; x++)
            {
                tokens.RemoveAt(i - 1 - x);
            }
            tokens.Insert(i - numberOfParams, answerToken);
            i = i - numberOfParams;
        }
    }
}
