/*
 * Final lexing pass that runs over a token line, in place, before conversion to postfix. Do
 * applies four steps in a fixed order: it prefixes the previous answer, inserts implicit
 * multiplication and exponent operators, wraps unit exponents, and then runs FinaleLex. FinaleLex
 * walks the line once and does several jobs. It copies constants, builds qunits from units (and
 * from currency with its amount), merges number words, sets reserved-variable flags on the list,
 * picks conversion functions, turns prefix negations into negative literals, and tunes the
 * precedence of some mul/div tokens. The insert helpers must run before FinaleLex, because its
 * unit and precedence checks look at the operators they add.
 */
using MathEngine.CalcPadItems;
using MathEngine.CustomExceptions;
using MathEngine.DataTypes;
using MathEngine.Functions;
using MathEngine.Functions.Logical;
using MathEngine.Tokens;
using MathEngine.Tokens.DictionaryTokens;
using MathEngine.Tokens.LiteralTokens;
using System;
using System.Linq;

namespace MathEngine.Eval
{
    public static class LexFinale
    {
        public static TokenDataStructures.TokenList Do(TokenDataStructures.TokenList tokens)
        {
            // With an answer token set, a line such as "- 5" becomes "ans - 5": the leading
            // negation is changed to subtraction.
            InsertAns(tokens);

            InsertImplicitMultiplicationAndExponentiationTokens(tokens);

            FixSquaredUnits(tokens);

            FinaleLex(tokens);

            return tokens;
        }
        /// <summary>
        /// Insert an ans token at the start of the line if AnsToken is not null.
        /// </summary>
        /// <param name="tokens"></param>
        public static void InsertAns(TokenDataStructures.TokenList tokens)
        {
            // ANS
            if (tokens.AnsToken != null)
            {
                tokens.Insert(0, tokens.AnsToken);
                // Relies on the line holding at least one token before the answer is inserted.
                if (tokens[1].Type == SpecificType.Negation)
                {
                    tokens[1] = TokenFactory.SubtractionOperatorToken;
                }
            }
        }

        /// <summary>
        /// When this is finished, the list will have the implicit multiplication and exponent tokens in their proper positions.
        /// </summary>
        /// <param name="tokens"></param>
        public static void InsertImplicitMultiplicationAndExponentiationTokens(TokenDataStructures.TokenList tokens)
        {
            Token token = null;
            Token nextToken = null;
            // After an insert, continue moves i onto the new operator, which matches none of the
            // branches. Scanning then resumes at the original next token, so each gap gets at most
            // one inserted operator.
            for (int i = 0; i < tokens.Count; i++)
            {
                token = tokens[i];

                if (i >= tokens.Count - 1)
                    break;

                nextToken = tokens[i + 1];

                // Number words count as values here, so "2 million (3)" gets a multiplication
                // after the word.
                if (SpecificType.Number == token.Type || MinorType.Variable == token.TypeMinor || MinorType.Constant == token.TypeMinor || MajorType.NumberWord == token.TypeMajor)
                {
                    // Example: "2(3)" becomes "2 · (3)" and "5 m" becomes "5 · m". The unit case
                    // matters later, because CreateQunit2 only turns a unit into a qunit of 1 when
                    // a non-number precedes it.
                    if (SpecificType.OpenParenthesis == nextToken.Type || MajorType.Unit == nextToken.TypeMajor || SpecificType.Qunit == nextToken.Type || SpecificType.Vector2D == nextToken.Type || SpecificType.Vector3D == nextToken.Type || MinorType.FunctionNotation == nextToken.TypeMinor || MajorType.Identifier == nextToken.TypeMajor)
                    {
                        // Add implicit multiplication operator //
                        tokens.Insert(i + 1, TokenFactory.ImplicitMultiplicationToken);
                        continue;
                    }
                    // A superscript token after a value is its power: "2³" becomes "2 ^ 3".
                    if (nextToken.LinePlacement == LinePlacement.Super)
                    {
                        // Add explicit exponent operator //
                        tokens.Insert(i + 1, TokenFactory.ExponentiationToken);
                        continue;
                    }
                    // Two adjacent numbers multiply, "2 3" becomes "2 · 3", unless the first
                    // token's minor type is Quanta.
                    if (SpecificType.Number == nextToken.Type && token.TypeMinor != MinorType.Quanta)
                    {
                        // Add implicit multiplication operator //
                        tokens.Insert(i + 1, TokenFactory.ImplicitMultiplicationToken);
                        continue;
                    }
                }
                else if (SpecificType.Unit == token.Type)
                {
                    if (nextToken.LinePlacement == LinePlacement.Super)
                    {
                        // Add explicit exponent operator //
                        tokens.Insert(i + 1, TokenFactory.ExponentiationToken);
                        continue;
                    }
                }
                else if (SpecificType.ClosedParenthesis == token.Type)
                {
                    // && binds tighter than ||, so only a Number must be on the normal line. An
                    // opening parenthesis, a function, a unit or a qunit qualifies wherever it
                    // sits: "(2)(3)" becomes "(2) · (3)".
                    if (SpecificType.Number == nextToken.Type && nextToken.LinePlacement == LinePlacement.Normal || SpecificType.OpenParenthesis == nextToken.Type || MinorType.FunctionNotation == nextToken.TypeMinor || MajorType.Unit == nextToken.TypeMajor || SpecificType.Qunit == nextToken.Type)
                    {
                        // Add implicit multiplication operator //
                        tokens.Insert(i + 1, TokenFactory.ImplicitMultiplicationToken);
                        continue;
                    }
                    if (nextToken.LinePlacement == LinePlacement.Super)
                    {
                        // Add explicit exponent operator //
                        tokens.Insert(i + 1, TokenFactory.ExponentiationToken);
                        continue;
                    }

                }
            }
        }

        /// <summary>
        /// Fix squared/cubed units. Select the squared/cubed unit plus the token to the left and encapsulate it.
        /// </summary>
        /// <param name="tokens"></param>
        public static void FixSquaredUnits(TokenDataStructures.TokenList tokens)
        {
            Token token = null;
            // The scan stops at the first conversion token, so units after it (the target units)
            // are never enclosed.
            for (int i = 1; i < tokens.Count - 1; i++)
            {
                token = tokens[i];

                if (token.TypeMinor == MinorType.Conversion)
                {
                    break;
                }

                if (token.Type == SpecificType.Exponentiation && i > 0 && tokens[i - 1].TypeMajor == MajorType.Unit)
                {
                    // EncloseBinaryOperator receives i by reference and may move it, so the loop
                    // continues from wherever it leaves the index.
                    MathCore.EncloseBinaryOperator(tokens, ref i);
                }
            }

            Token nextToken = null;
            // Second pass: a number, variable or constant directly before "(" gets an implicit
            // multiplication. This covers any parenthesis that now follows a value after the
            // enclosing step.
            for (int i = 0; i < tokens.Count; i++)
            {
                token = tokens[i];

                if (i >= tokens.Count - 1)
                    break;

                nextToken = tokens[i + 1];

                if (SpecificType.Number == token.Type || MinorType.Variable == token.TypeMinor || MinorType.Constant == token.TypeMinor)
                {
                    if (SpecificType.OpenParenthesis == nextToken.Type)
                    {
                        // Add implicit multiplication operator //
                        tokens.Insert(i + 1, TokenFactory.ImplicitMultiplicationToken);
                        continue;
                    }
                }
            }
        }


        public static TokenDataStructures.TokenList FinaleLex(TokenDataStructures.TokenList tokens)
        {
            Token token = null;
            Token nextToken = null;

            // Once a conversion token has been seen, later units stay plain unit tokens so the
            // conversion function receives them as targets.
            bool isConversion = false;

            for (int i = 0; i < tokens.Count; i++)
            {
                // Clone/copy constants
                if (MinorType.Constant == tokens[i].TypeMinor)
                {
                    // The constant's payload is deep-cloned so that later edits on this line, such
                    // as Negate from a prefix minus, change only the copy. The lexeme is kept so
                    // the token still shows the constant's name.
                    string lexeme = tokens[i].Lexeme;
                    tokens[i] = (LiteralToken)(tokens[i] as ConstantToken).Payload.DeepClone();
                    tokens[i].Lexeme = lexeme;
                }

                token = tokens[i];

                if (i < tokens.Count - 1)
                    nextToken = tokens[i + 1];
                else
                    nextToken = null;

                // SORT THROUGH UNITS AND CREATE QUNITS //
                if (MajorType.Unit == token.TypeMajor && !isConversion)
                {
                    // A money unit followed by a Quanta token becomes a single qunit, for example
                    // "$ 5" becomes one qunit of 5 in that currency. Every other unit goes through
                    // CreateQunit2.
                    if (SpecificType.MoneyUnit == token.Type && nextToken != null && nextToken.TypeMinor == MinorType.Quanta)
                    {
                        // combine the money unit with the number that follows it into one qunit.
                        CreateCurrencyQunit(tokens, ref i);
                    }
                    else
                    {
                        CreateQunit2(tokens, ref i);
                    }
                }

                // Runs over the whole list on every iteration, so a number word is merged as soon
                // as the qunit or number before it exists. The method returns the same list
                // object.
                tokens = MergeNumberWords(tokens);

                // FLAG RESERVED SCOPE VARIABLES //
                if (tokens[i].Type == SpecificType.Total)
                {
                    tokens.HasTotal = true;
                }
                if (tokens[i].Type == SpecificType.Subtotal)
                {
                    tokens.HasSubtotal = true;
                }
                if (tokens[i].Type == SpecificType.Count)
                {
                    tokens.HasCount = true;
                }
                if (tokens[i].Type == SpecificType.Subcount)
                {
                    tokens.HasCount = true;
                }
                if (tokens[i].Type == SpecificType.Average)
                {
                    tokens.HasAverage = true;
                }

                // Logical, Physical, Syntactical
                if (nextToken != null)
                {
                    // Conversion
                    if (token.TypeMinor == MinorType.Conversion)
                    {
                        // The conversion kind is chosen from the token right after the conversion
                        // token: a unit or scalar prefix selects ConvertUnit, and a number base
                        // selects ChangeNumberBase. Any other next token leaves the function
                        // unchanged.
                        isConversion = true;
                        if (nextToken.Type == SpecificType.Unit || nextToken.Type == SpecificType.ScalarPrefix)
                        {
                            tokens[i].Type = SpecificType.UnitConversion;
                            (token as FunctionToken).Function = new ConvertUnit();
                        }
                        else if (nextToken.Type == SpecificType.NumberBase)
                        {
                            tokens[i].Type = SpecificType.NumberBaseConversion;
                            (token as FunctionToken).Function = new ChangeNumberBase();
                        }
                    }
                    // Factorial Check - Make logical version if it is followed by a logical function
                    else if (MinorType.UnaryOperatorRight == token.TypeMinor)
                    {
                        // If any later token on the line is a Bool or a logical function, "!" is
                        // replaced by a Not function token. Otherwise it stays a factorial.
                        if (SpecificType.Factorial == token.Type)
                        {
                            for (int k = i + 1; k < tokens.Count; k++)
                            {
                                if (tokens[k].Type == SpecificType.Bool || tokens[k].Type == SpecificType.LogicalFunction)
                                {
                                    token = new FunctionToken("!", MinorType.UnaryOperatorRight, SpecificType.LogicalFunction, new Not());
                                    tokens[i] = token;
                                }
                            }
                        }

                        // Add implicit multiplication token 
                        if (MinorType.UnaryOperatorRight == token.TypeMinor && (SpecificType.Number == nextToken.Type || SpecificType.OpenParenthesis == nextToken.Type))
                        {
                            // A postfix operator followed by a value multiplies it: "3! 2" becomes
                            // "3! · 2".
                            tokens.Insert(i + 1, TokenFactory.ImplicitMultiplicationToken);
                        }
                    }
                    // Exponentiation Check - if next token is negation, wrap the negation in parens
                    else if (SpecificType.Exponentiation == token.Type)
                    {
                        // Wraps the one token after the negation: "2 ^ - 3" becomes "2 ^ ( - 3 )".
                        // The ")" goes to i + 4 because "(", "-" and "3" now occupy i + 1 to i +
                        // 3. The i + 2 check ensures that operand exists.
                        if (SpecificType.Negation == nextToken.Type && i + 2 < tokens.Count)
                        {
                            tokens.Insert(i + 1, TokenFactory.OpenParenthesisToken);
                            tokens.Insert(i + 4, TokenFactory.ClosedParenthesisToken);
                        }
                    }
                    // Prefix Check
                    else if (MinorType.Prefix == token.TypeMinor)
                    {
                        if (SpecificType.ScalarPrefix == token.Type)
                        {
                            if (MinorType.Quanta == nextToken.TypeMinor || MajorType.Identifier == nextToken.TypeMajor)    // next token isn't a variable yet, need to wait til lex phase 2
                            {
                                // The prefix becomes its modifier as a number times the following
                                // value, and continue skips the rest of this iteration for the new
                                // number.
                                tokens[i] = new NumberLiteralToken((token as ScalarSuffixToken).Suffix.Modifier);
                                tokens.Insert(i + 1, TokenFactory.ImplicitMultiplicationToken);
                                continue;
                            }
                        }
                        // Syntactical
                        // Removes Negation tokens that have been combined with the next token
                        else if (SpecificType.Negation == token.Type)
                        {
                            // The negation is removed whatever follows it. Only a following number
                            // or qunit is negated in place. i-- makes the next iteration examine
                            // that token at the negation's old index.
                            tokens.RemoveAt(i);
                            i--;
                            if (nextToken.Type == SpecificType.Number)
                            {
                                (nextToken as NumberLiteralToken).Negate();
                            }
                            else if (nextToken.Type == SpecificType.Qunit)
                            {
                                (nextToken as QunitLiteralToken).Negate();
                            }
                        }
                    }
                    // Vector Multiplication Check - Add implicit Multiplication if the next token is a vector2D/3D
                    else if (SpecificType.Vector2D == token.Type || SpecificType.Vector3D == token.Type)
                    {
                        // Only a following Vector3D gets the implicit multiplication.
                        if (SpecificType.Vector3D == nextToken.Type)
                        {
                            // Add implicit multiplication token
                            tokens.Insert(i + 1, TokenFactory.ImplicitMultiplicationToken);
                        }
                    }

                    // Set Precedence of Mul/Div to 5 between units/qunits.
                    // makes conversions more accurate when doing things like: 50000 mi/hr = __ ft/sec. (50000 / 1 * 5280).
                    else if (MajorType.Unit == token.TypeMajor || SpecificType.Qunit == token.Type || SpecificType.Number == token.Type)
                    {
                        // Evaluates as (not a Number and next is Multiplication) or next is
                        // Division or next is ImplicitMultiplication. A number therefore qualifies
                        // only before division or implicit multiplication, and a unit or qunit
                        // before any of the three.
                        if (SpecificType.Number != token.Type && SpecificType.Multiplication == nextToken.Type ||
                            SpecificType.Division == nextToken.Type || SpecificType.ImplicitMultiplication == nextToken.Type)
                        {
                            Token nextNextToken = null;
                            if (i < tokens.Count - 2)
                            {
                                nextNextToken = tokens[i + 2];
                                if (MajorType.Unit == nextNextToken.TypeMajor || SpecificType.Qunit == nextNextToken.Type)
                                {
                                    // The operator is deep-cloned before its precedence is
                                    // changed, so the change applies to this occurrence only and
                                    // not to the token object it came from.
                                    tokens[i + 1] = (Token)nextToken.DeepClone();
                                    (tokens[i + 1] as FunctionToken).Function.Precedence = 5;
                                }
                            }
                        }
                    }

                    // Explicitize Precedence (makes division highest precedence)
                    if (MathSettings.PrioritizeDivision && SpecificType.Number == token.Type && SpecificType.Division == nextToken.Type)
                    {
                        // Only for a division written directly between two numbers. Precedence 0
                        // is the lowest value, and InfixToPostfix releases lower values first, so
                        // "1 + 6 / 3" divides before adding even when other operators have been
                        // re-weighted.
                        Token nextNextToken = null;
                        if (i < tokens.Count - 2)
                        {
                            nextNextToken = tokens[i + 2];
                            if (SpecificType.Number == nextNextToken.Type)
                            {
                                tokens[i + 1] = (Token)nextToken.DeepClone();
                                (tokens[i + 1] as FunctionToken).Function.Precedence = 0;
                            }
                        }
                    }
                }
            }

            return tokens;
        }

        /// <summary>
        /// Folds a preceding number and the unit into one qunit at the number's position and moves
        /// i back to it, so "5 m" becomes qunit(5, m). Without a preceding number the qunit has
        /// value 1. The unit is deep-cloned and its PrefixNotation cleared before use.
        /// </summary>
        public static void CreateQunit(TokenDataStructures.TokenList tokens, ref int i)
        {
            Number value = null;
            Unit unit = (Unit)(tokens[i] as UnitToken).Unit.DeepClone();
            unit.PrefixNotation = false;
            if (i - 1 >= 0 && tokens[i - 1].Type == SpecificType.Number)
            {
                value = (tokens[i - 1] as NumberLiteralToken).Value;
            }

            tokens.RemoveAt(i);

            if (value != null)
            {
                i = i - 1;
                tokens.RemoveAt(i);
            }
            else
            {
                value = 1;
            }

            Qunit qunit = new Qunit(value, unit);
            tokens.Insert(i, new QunitLiteralToken(qunit));
        }
        public static void CreateQunit2(TokenDataStructures.TokenList tokens, ref int i)
        {
            Unit unit = (Unit)(tokens[i] as UnitToken).Unit.DeepClone();
            unit.PrefixNotation = false;

            // Only a unit that starts the line or follows a non-number is replaced, by a qunit of
            // 1 of that unit; a unit right after a number is left as it is. After the earlier
            // insert step, "5 m" reaches here as "5 · m", so m becomes qunit(1, m). Unlike
            // CreateQunit, i is never changed.
            if (i == 0 || (i - 1 >= 0 && tokens[i - 1].Type != SpecificType.Number))
            {
                Qunit qunit = new Qunit(1, unit);
                tokens[i] = new QunitLiteralToken(qunit);
            }
        }
        public static void CreateCurrencyQunit(TokenDataStructures.TokenList tokens, ref int i)
        {
            Number value = null;
            UnitToken currency = (UnitToken)tokens[i];
            // The amount comes after the currency. Both tokens are removed and the qunit goes in
            // at i, so i already points at it.
            if (i + 1 < tokens.Count && tokens[i + 1].Type == SpecificType.Number)
            {
                value = (tokens[i + 1] as NumberLiteralToken).Value;
            }

            tokens.RemoveAt(i);

            if (value != null)
            {
                tokens.RemoveAt(i);
            }
            else
            {
                // If no number follows, only the currency token is replaced, using a value of 1.0,
                // and the next token stays in place.
                value = 1.0;
            }

            Qunit qunit = new Qunit(value, currency.Unit);
            tokens.Insert(i, new QunitLiteralToken(qunit));
        }

        /// <summary>
        /// Number word ('Thousand', 'thousands', 'thousand', 'Million', 'millions', 'million'...) merger. Do this word by word.
        /// </summary>
        /// <param name="tokens"></param>
        /// <returns></returns>
        public static TokenDataStructures.TokenList MergeNumberWords(TokenDataStructures.TokenList tokens)
        {
            for (int i = 0; i < tokens.Count; i++)
            {
                // numberword
                if (MajorType.NumberWord == tokens[i].TypeMajor)
                {
                    // number
                    if (tokens[i - 1].Type == SpecificType.Number)
                    {
                        var value = (double)(tokens[i - 1] as NumberLiteralToken).Value;
                        var modifier = (tokens[i] as NumberWordToken).NumberWord.Modifier;
                        tokens.RemoveAt(i - 1);
                        tokens.RemoveAt(i - 1);
                        tokens.Insert(i - 1, new NumberLiteralToken(value * modifier));
                    }
                    // qunit
                    else if (tokens[i - 1].Type == SpecificType.Qunit)
                    {
                        var qunit = (tokens[i - 1] as QunitLiteralToken).Value;
                        var modifier = (tokens[i] as NumberWordToken).NumberWord.Modifier;
                        tokens.RemoveAt(i - 1);
                        tokens.RemoveAt(i - 1);
                        tokens.Insert(i - 1, new QunitLiteralToken(qunit * modifier));
                    }
                    else
                    {
                        // A number word after anything other than a number or qunit stops parsing
                        // with a ParserException.
                        throw new ParserException("Must be a value before a number word.");
                    }
                    // Two tokens became one, so i-- makes the next pass re-read index i, which now
                    // holds the token that followed the word.
                    i--;
                }
            }

            return tokens;
        }
    }

}
