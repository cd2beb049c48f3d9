/*
 * Deletes every delimiter-bounded run of tokens that contains an Unknown-major token, then drops
 * any remaining unknowns through RemoveUnknownTokens.
 */
using MathEngine.Functions;
using MathEngine.TokenDataStructures;

namespace MathEngine.Eval
{
    public static class Lex2
    {
        public static TokenList Do(TokenList tokens)
        {
            tokens = LexWithUnknowns(tokens);
            tokens.RemoveUnknownTokens();

            return tokens;
        }

        public static TokenList LexWithUnknowns(TokenList tokens)
        {
            bool removeRight = false;

            for (int i = 0; i < tokens.Count; i++)
            {
                if (tokens[i].TypeMajor != MajorType.Unknown)
                    continue;

                removeRight = true;

                // Backs up to the first token after the nearest delimiter on the left, then
                // deletes forward until the list ends or a delimiter is reached. For space, a, ?,
                // b, space, with ? unknown and a and b not delimiters, a, ? and b are removed and
                // both spaces stay.
                for (int j = i - 1; j >= 0; j--)
                {
                    if (IsUnknownsDelimiter(tokens[j]))
                    {
                        break;
                    }

                    i = j;
                }

                while (removeRight)
                {
                    tokens.RemoveMe(i);

                    if (i == tokens.Count || IsUnknownsDelimiter(tokens[i]))
                    {
                        removeRight = false;
                    }
                }
            }

            return tokens;
        }

        /// <summary>
        /// Function, quanta, whitespace and structure tokens bound a run, except On, Off, Of and
        /// conversion tokens, which count as part of the word.
        /// </summary>
        public static bool IsUnknownsDelimiter(Token t)
        {
            if ((t.TypeMajor == MajorType.Function) ||
                (t.TypeMinor == MinorType.Quanta) ||
                (t.TypeMajor == MajorType.Whitespace) ||
                (t.TypeMajor == MajorType.Structure))
            {
                if (t.Type != SpecificType.On && t.Type != SpecificType.Off && t.Type != SpecificType.Of && t.TypeMinor != MinorType.Conversion)
                    return true;
            }

            return false;
        }
    }
}
