/*
 * Rewrites a token list in place during lexing, folding adjacent tokens into single richer tokens.
 * Do first runs the unit-prefix pass, which joins a scalar prefix with the unit after it into one
 * synthetic unit token. It then runs the main pass, which decides whether each % is modulo or a
 * percent suffix, whether each minus is negation, superscript negation or subtraction, and
 * collapses scientific-notation runs into one value. Each merge removes tokens and rewinds the
 * loop index so scanning resumes at the right place, and the merged token gets a combined lexeme
 * and a new entry in the token length list.
 */
using System;
using MathEngine;
using MathEngine.DataTypes;
using MathEngine.Tokens.DictionaryTokens;
using MathEngine.Tokens.LiteralTokens;
using MathEngine.TokenDataStructures;
using MathEngine.Functions;
using MathEngine.Tokens;
namespace MathEngine.Eval
{
    public static class Lex4
    {
        #region -------------------------------------------- public static TokenList Do(TokenList tokens) ---------------------------------------
        /// <summary>
        /// The list is mutated and also returned. Prefixes are merged first, so the minus-sign
        /// checks in LexMe see one unit token before them instead of a prefix.
        /// </summary>
        public static TokenList Do(TokenList tokens)
        {
            UnitPrefixes(tokens);
            LexMe(tokens);
            return tokens;
        }
        #endregion


        #region -------------------------------- public static void UnitPrefixes(TokenList tokens) ----------------------------------------
        public static void UnitPrefixes(TokenList tokens)
        {
            Token Token = null;
            for (int i = 0; i < tokens.Count; i++)
            {
                Token = tokens[i];

                // A unit at index 0 has nothing before it to act as a prefix. CreatePrefixedUnit
                // leaves i on the merged unit, so the loop increment moves on to the token after
                // it.
                if ((Token.TypeMajor == MajorType.Unit) && (i != 0) && (tokens[i - 1].Type == SpecificType.ScalarPrefix))
                    Lex4.CreatePrefixedUnit(tokens, ref i);
            }
        }
        #endregion

        #region --------------------------------- static TokenList LexMe(TokenList tokens)  ---------------------------------------
        static TokenList LexMe(TokenList tokens)
        {
            Token t2 = null;
            Token t3 = null;
            Token t1 = null;

            // t3 is refreshed only when i is at least 1, so it stays null while the first token is
            // examined.
            for (int i = 0; i < tokens.Count; i++)
            {
                t1 = tokens[i];
                if (i < tokens.Count - 1)
                    t2 = tokens[i + 1];
                else
                    t2 = null;

                if (i >= 1)
                    t3 = tokens[i - 1];

                #region
                //------------------Tokens that can combine-------------------------
                //(10 + 20 + 30) %
                //1,000,000 % 
                //(25 + 50) % 
                #region --------------------- % --> Percent or Modulo -------------------------
                if (SpecificType.PercentSign == tokens[i].Type)
                {
                    // % becomes modulo when a Quanta token, an open parenthesis or function
                    // notation follows it, or when no data token precedes it. For example, in "5 %
                    // (2)" it is modulo because a parenthesis follows; otherwise it is a suffix on
                    // the preceding number. A % with nothing after it is always merged as a
                    // suffix.
                    if (t2 != null)
                    {
                        if (t2.TypeMinor == MinorType.Quanta || t3 == null || t3.TypeMajor != MajorType.Data || t2.Type == SpecificType.OpenParenthesis  || t2.TypeMinor == MinorType.FunctionNotation)
                            tokens[i] = TokenFactory.ModuloToken;
                        else
                        {
                            MergeNumberAndPercentSuffix(tokens, i);
                            // The merge removed the % token, so the token that followed it now
                            // sits at index i. Stepping back lets the loop increment land on that
                            // token.
                            i--;
                        }
                    }
                    else
                    {
                        MergeNumberAndPercentSuffix(tokens, i);
                        i--;
                    }
                }
                else if (SpecificType.PercentPostfix == tokens[i].Type)
                {
                    // A percent postfix is always merged into the number before it.
                    MergeNumberAndPercentSuffix(tokens, i);
                    i--;
                }
                #endregion

                #region ---- negative numbers, check to see if number precedded by a data type has been tacked onto the negative sign -------
                if (SpecificType.NegativeSign == t1.Type)
                {
                    // Minus is unary negation at the start of the list or after anything that
                    // cannot end an operand, such as an open parenthesis. For example, "-3" gives
                    // negation, while "2 - 3" reaches the branches below.
                    if (t3 == null || (t3.Type != SpecificType.ClosedParenthesis && t3.TypeMajor != MajorType.Data && t3.TypeMajor != MajorType.Identifier && t3.Type != SpecificType.ScalarPostfix && t3.TypeMajor != MajorType.NumberWord && t3.TypeMinor != MinorType.UnaryOperatorRight && t3.TypeMajor != MajorType.Unit))
                    {
                        tokens[i] = TokenFactory.NegationOperatorToken;
                        // t1 is refreshed so that the scientific-notation check below sees the
                        // rewritten token.
                        t1 = tokens[i];
                    }

                    else if (t3.LinePlacement != t1.LinePlacement)
                    {
                        tokens[i] = TokenFactory.NegationSuperscriptOperatorToken;
                        t1 = tokens[i];
                    }

                    else
                    {
                        tokens[i] = TokenFactory.SubtractionOperatorToken;
                        t1 = tokens[i];
                    }
                }
                #endregion

                #region ----------------------------------------- Scientific Notation Tokens ---------------------------------------------
                if (t2 != null && SpecificType.ScientificNotationExponent == t1.Type)
                {
                    // For the tokens [2][E][-][3] with E at i = 1, the sign adds one token, so
                    // four tokens (mantissa, E, sign, exponent) are merged.
                    int numAdditionalTokens = 0;
                    if (t2.Type == SpecificType.NegativeSign || t2.Type == SpecificType.PositiveSign)
                        numAdditionalTokens = 1;
                    int numTokensMerged = 3 + numAdditionalTokens;

                    // If a % directly follows the exponent digits, the exponent and % are merged
                    // first. The exponent then arrives as a percent literal, and its
                    // NonPercentValue is used.
                    if (i < tokens.Count - (2 + numAdditionalTokens) && tokens[i + (2 + numAdditionalTokens)].Type == SpecificType.PercentSign)
                        MergeNumberAndPercentSuffix(tokens, i + (2 + numAdditionalTokens));

                    Number exponent;
                    if (tokens[i + 1 + numAdditionalTokens].Type == SpecificType.Number)
                        exponent = (tokens[i + 1 + numAdditionalTokens] as NumberLiteralToken).Value;
                    else
                        exponent = (Number)((tokens[i + 1 + numAdditionalTokens] as PercentLiteralToken).Value.NonPercentValue);

                    if (t2.Type == SpecificType.NegativeSign)
                        exponent *= (Number)(-1d);

                    // i now points to the mantissa before the exponent marker, where the merged
                    // span starts; in the example above, i becomes 0.
                    i--;

                    string[] lexemes = new string[numTokensMerged];
                    int[] positions = new int[numTokensMerged];
                    int n = 0;
                    for (int q = i; q < i + numTokensMerged; q++)
                    {
                        lexemes[n] = tokens[q].Lexeme;
                        positions[n] = tokens.TokenStartPositions[q];
                        n++;
                    }
                    // The start positions are passed along with the lexemes so the combined lexeme
                    // covers the whole source span of the merged tokens.
                    string scientificLexeme = MathCore.MergeLexemesOfAdjacentTokens(lexemes, positions);

                    // Each removal shifts the rest left, so index i + 1 is removed repeatedly; in
                    // the example, three tokens go and only the mantissa remains.
                    for (int k = 0; k < numTokensMerged - 1; k++)
                        tokens.RemoveMe(i + 1);

                    if (tokens[i].Type == SpecificType.Number)
                    {
                        Number mantissa = (tokens[i] as NumberLiteralToken).Value;
                        tokens[i] = TokenFactory.NewToken(ConvertFromScientific.Proc(mantissa, exponent), scientificLexeme);
                    }
                    else if (tokens[i].Type == SpecificType.Qunit)
                    {
                        Qunit mantissa = (tokens[i] as QunitLiteralToken).Value;
                        // A Qunit mantissa takes the exponent as a double, while a Number mantissa
                        // keeps the Number exponent.
                        tokens[i] = TokenFactory.NewToken(ConvertFromScientific.Proc(mantissa, (double)exponent), scientificLexeme);
                    }

                    tokens.TokenLengths[i] = scientificLexeme.Length;

                    // After the loop increment, i lands back on the merged value, so it is
                    // examined again as an ordinary token.
                    i--;
                }
                #endregion
                #endregion
            }

            return tokens;
        }
        #endregion

        #region ----------------------------------- static TokenList MergeNumberAndPercentSuffix(TokenList tokens, int i) ---------------------
        static TokenList MergeNumberAndPercentSuffix(TokenList tokens, int i)
        {
            // The token before the % must be a NumberLiteralToken, because its value is cast to
            // double to build the Percent.
            double num = (double)(tokens[i - 1] as NumberLiteralToken).Value;
            string lexeme = MathCore.MergeLexemesOfAdjacentTokens(tokens[i - 1].Lexeme, tokens[i].Lexeme, tokens.TokenStartPositions[i - 1], tokens.TokenStartPositions[i]);

            // The % token and its entries in the parallel start-position and length lists are
            // removed one by one, so the three lists stay aligned.
            tokens.RemoveAt(i);
            tokens.TokenStartPositions.RemoveAt(i);
            tokens.TokenLengths.RemoveAt(i);

            tokens[i - 1] = TokenFactory.NewToken(new Percent(num), lexeme);
            tokens.TokenLengths[i - 1] = lexeme.Length;

            return tokens;
        }
        #endregion

        #region ------------------------------------- public static void CreatePrefixedUnit(TokenList tokens, ref int i) ----------------------
        public static void CreatePrefixedUnit(TokenList tokens, ref int i)
        {
            // The prefix token is read as a ScalarSuffixToken, and its Suffix becomes the prefix
            // of the new unit.
            ScalarSuffixToken scalarPrefixExponent = (ScalarSuffixToken)tokens[i - 1];
            UnitToken unitToken = (UnitToken)tokens[i];

            // The unit is removed first, and i is then moved back to the prefix, so the prefix is
            // removed from, and the new unit inserted at, the index the prefix held. This leaves
            // the caller's i on the new unit.
            tokens.RemoveMe(i);
            i = i - 1;

            tokens.RemoveAt(i);

            // The new unit copies the name, physical quantity, scale, symbol and case sensitivity
            // of the original and is marked Synthetic.
            UnitToken unitT = new UnitToken(new Unit(unitToken.Name, unitToken.Unit.PhysicalQuantity, unitToken.Unit.Scale, unitToken.Unit.Symbol, scalarPrefixExponent.Suffix, unitToken.CaseSensitive, UnitDefinitionType.Synthetic), unitToken.Type);
            tokens.Insert(i, unitT);
            tokens.TokenLengths[i] = unitT.Lexeme.Length;
        }
        #endregion
    }
}
