/*
 * Attaches scalar suffix tokens to the Number or Qunit directly before them, then strips all
 * whitespace tokens, in that order. Because whitespace is still present during the merge, a suffix
 * separated from its number by a space sees a whitespace token at i - 1 and is removed instead of
 * applied.
 */
using MathEngine.DataTypes;
using MathEngine.TokenDataStructures;
using MathEngine.Tokens;
using MathEngine.Tokens.DictionaryTokens;
using MathEngine.Tokens.LiteralTokens;

namespace MathEngine.Eval
{
    public static class Lex3
    {
        public static TokenList Do(TokenList tokens)
        {
            tokens = LexWithWhiteSpace(tokens);
            tokens = RemoveWhitespace(tokens);

            return tokens;
        }


        public static TokenList LexWithWhiteSpace(TokenList tokens) //for ScalarPostfix (e.g km, bar, mol)
        {
            Token lastPushedToken = null;

            for (int i = 0; i < tokens.Count; i++)
            {
                lastPushedToken = i != 0 ? tokens[i - 1] : null;

                // For a suffix whose Modifier is 1000 following Number 5, the pair becomes one
                // Number 5000 whose lexeme is merged from both using their start positions; a
                // Qunit is multiplied in the same way.
                if (tokens[i].Type == SpecificType.ScalarPostfix)
                {
                    // A suffix that is the first token has nothing before it and falls through to
                    // the else branch.
                    if (i != 0 && tokens[i - 1].Type == SpecificType.Number)
                    {
                        var num = (double)((NumberLiteralToken)lastPushedToken).Value;
                        var modifier = ((ScalarSuffixToken)tokens[i]).Suffix.Modifier;

                        var lexeme = MathCore.MergeLexemesOfAdjacentTokens(tokens[i - 1].Lexeme, tokens[i].Lexeme, tokens.TokenStartPositions[i - 1], tokens.TokenStartPositions[i]);

                        // The suffix is removed from the token, start-position and length lists at
                        // the same index so the three stay aligned.
                        tokens.RemoveAt(i);
                        tokens.TokenStartPositions.RemoveAt(i);
                        tokens.TokenLengths.RemoveAt(i);

                        var temp = new NumberLiteralToken((Number)(num * modifier)) { Lexeme = lexeme };
                        tokens[i - 1] = temp;
                        tokens.TokenLengths[i - 1] = lexeme.Length;
                    }
                    else if (i != 0 && tokens[i - 1].Type == SpecificType.Qunit)
                    {
                        var num = ((QunitLiteralToken)lastPushedToken).Value;
                        var modifier = ((ScalarSuffixToken)tokens[i]).Suffix.Modifier;

                        var lexeme = MathCore.MergeLexemesOfAdjacentTokens(tokens[i - 1].Lexeme, tokens[i].Lexeme, tokens.TokenStartPositions[i - 1], tokens.TokenStartPositions[i]);

                        tokens.RemoveAt(i);
                        tokens.TokenStartPositions.RemoveAt(i);
                        tokens.TokenLengths.RemoveAt(i);

                        var temp = new QunitLiteralToken(num * modifier) { Lexeme = lexeme };
                        tokens[i - 1] = temp;
                        tokens.TokenLengths[i - 1] = lexeme.Length;
                    }
                    else
                    {
                        tokens.RemoveMe(i);
                    }

                    // Stepping back cancels the loop's increment, so the token that shifted into
                    // position i is examined next.
                    i--;

                }
            }

            return tokens;
        }

        public static TokenList RemoveWhitespace(TokenList tokens)
        {
            for (int i = 0; i < tokens.Count; i++)
            {
                if (tokens[i].TypeMajor == MajorType.Whitespace)
                {
                    tokens.RemoveMe(i);
                    // Stepping back keeps the token that shifted into position i from being
                    // skipped.
                    i--;
                }
            }

            return tokens;
        }
    }
}
