/*
 * Extension methods for char arrays: Trim copies out the span between the first and last
 * non-whitespace characters, and the two ToStringContents methods join the characters into a
 * string, with or without commas between them.
 */
using System.Text;

namespace MathEngine
{
    public static class CharArrayExtension
    {
        //removes whitespace from beginning and end
        public static char[] Trim(this char[] x)
        {
            int beginIndex;
            int endIndex;
            int index = 0;
            // This loop stops one short of the end, so an all-whitespace array leaves beginIndex
            // at the last slot; the later endIndex < beginIndex check turns that case into an
            // empty result.
            for (; index < x.Length - 1; index++)
            {
                if (!char.IsWhiteSpace(x[index]))
                {
                    break;
                }
            }

            beginIndex = index;
            index = x.Length - 1;
            // Scanning back from the end: on an empty or all-whitespace array the loop runs out
            // and endIndex becomes -1.
            for (; index >= 0; index--)
            {
                if (!char.IsWhiteSpace(x[index]))
                {
                    break;
                }
            }
            endIndex = index;

            if (endIndex < beginIndex)
            {
                return new char[0];
            }

            index = 0;
            // Example: "  ab " gives beginIndex 2 and endIndex 3, so a two-element array holding
            // 'a','b'.
            char[] result = new char[endIndex - beginIndex + 1];
            for (int i = beginIndex; i <= endIndex; i++)
            {
                result[index] = x[i];
                index++;
            }
            return result;
        }

        /// <summary>
        /// A comma goes after every element but the last, with no spaces, so {'a','b'} gives "a,b"
        /// and an empty array gives "".
        /// </summary>
        public static string ToStringContents_CommaSeparated(this char[] array)
        {
            StringBuilder stringBuilder = new StringBuilder();
            for (int i = 0; i < array.Length; i++)
            {
                if (i < (array.Length - 1))
                {
                    stringBuilder.Append($"{array[i]},");
                }
                else
                {
                    stringBuilder.Append($"{array[i]}");
                }
            }
            return stringBuilder.ToString();
        }

        public static string ToStringContents(this char[] array)
        {
            StringBuilder stringBuilder = new StringBuilder();
            for (int i = 0; i < array.Length; i++)
            {
                stringBuilder.Append($"{array[i]}");
            }
            return stringBuilder.ToString();
        }
    }
}
