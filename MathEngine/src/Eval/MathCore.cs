/*
 * Runs text through the expression pipeline in a fixed order: Lex1 builds a TokenList from the
 * characters, the later lexing passes and LexFinale rework that same list in place, and Eval then
 * converts it to postfix, runs Injector and evaluates, returning the list the stages worked on.
 * Lex stops after the lexing passes. The other helpers wrap a binary operator and its operands in
 * parentheses, and rebuild text from lexemes and their start positions.
 */
using System;
using MathEngine.TokenDataStructures;

namespace MathEngine.Eval
{
    public static class MathCore
    {
        public static TokenList Eval(string elements, NamedTokenDictionary dictionary, ScopeList scope = null)
        {
            TokenList tokens = Lex1.Do(elements, dictionary, scope);
            Lex2.Do(tokens);
            Lex3.Do(tokens);
            Lex4.Do(tokens);
            LexFinale.Do(tokens);

            InfixToPostfix.Do(tokens);
            Injector.Do(tokens);
            Evaluator.Do(tokens);

            return tokens;
        }

        public static TokenList Lex(string elements, NamedTokenDictionary dictionary, ScopeList scope = null)
        {
            return Lex(elements.ToCharArray(), dictionary, scope);
        }

        public static TokenList Lex(char[] elements, NamedTokenDictionary dictionary, ScopeList scope = null)
        {
            TokenList tokens = Lex1.Do(elements, dictionary, scope);
            Lex2.Do(tokens);
            Lex3.Do(tokens);
            Lex4.Do(tokens);
            LexFinale.Do(tokens);

            return tokens;
        }

        /// <summary>
        /// Wraps the operator at i with its operands: with [a, +, b] and i = 1, "(" goes in at 0
        /// and ")" at 4, giving [(, a, +, b, )] with i moved to 2, back on the operator. A prefix
        /// token before the left operand moves lb one earlier, and a negation after the operator
        /// moves ub one later.
        /// </summary>
        public static void EncloseBinaryOperator(TokenList tokens, ref int i)
        {
            // May or may not throw an Index out of range exception.
            // Note this runs in a for loop, so maintain that condition with i = i + 1;

            int lb = i - 1;
            // The first insertion shifts everything right by one, so i + 3 lands just past the
            // right operand.
            int ub = i + 3;

            if (tokens[i - 1].TypeMinor == MinorType.Prefix)
                lb--;

            if (tokens[i + 1].Type == SpecificType.Negation)
                ub++;

            tokens.Insert(lb, TokenFactory.OpenParenthesisToken);
            tokens.Insert(ub, TokenFactory.ClosedParenthesisToken);
            i = i + 1;
        }

        /// <summary>
        /// "ab" at 0 and "c" at 4 give 4 - 0 - 2 = 2 spaces, so "ab  c"; overlapping positions add
        /// no padding.
        /// </summary>
        public static string MergeLexemesOfAdjacentTokens(string lexeme_x, string lexeme_y, int start_position_x, int start_position_y)
        {
            int spaces = start_position_y - start_position_x - lexeme_x.Length;
            string pad = "";
            for (int i = 0; i < spaces; i++)
                pad += " ";
            return $"{lexeme_x}{pad}{lexeme_y}";
        }

        public static string MergeLexemesOfAdjacentTokens(string[] lexeme, int[] start_position)
        {
            int[] numberOfSpaces = new int[lexeme.Length];
            string[] space = new string[lexeme.Length];


            for(int i = 0; i < lexeme.Length - 1; i++)
            {
                int x = i;
                int y = i + 1;
                numberOfSpaces[i] = start_position[y] - start_position[x] - lexeme[x].Length;
                for(int j = 0; j < numberOfSpaces[i]; j++)
                {
                    space[i] += " ";
                }
            }
            // The last lexeme has no following one, so it gets no padding; gaps of zero or less
            // leave their entry null, which concatenates as nothing.
            space[lexeme.Length - 1] = "";

            string result = "";
            for (int i = 0; i < lexeme.Length; i++)
            {
                result += lexeme[i] + space[i];
            }

            return result;
        }
    }
}
