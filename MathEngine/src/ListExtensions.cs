/*
 * Extension helpers on List<T> that peek at the last item or join the items into text. Each join
 * formats items with string.Format and "{0}", so a null item that is kept becomes an empty string.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace MathEngine
{
    public static class ListExtensions
    {
        /// <summary>
        /// Acts like a stack pop, without modifying the input.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="list"></param>
        /// <returns></returns>
        public static T LastItem<T>(this List<T> list)
        {
            // An empty list returns default(T), for example null for reference types or 0 for int.
            // So a null result cannot tell an empty list from a null last item.
            if (list.Count > 0)
                return list[list.Count - 1];
            else
                return default(T);
        }


        public static string ToStringAllContents<T>(this List<T> list, bool discardEmptyListElements = true)
        {
            var sb = new StringBuilder();

            for (int i = 0; i < list.Count; i++)
            {
                // Null items are skipped unless discardEmptyListElements is false; for example,
                // [1, null, 2] gives "12".
                if(list[i] != null || discardEmptyListElements == false)
                    sb.Append(string.Format("{0}", list[i]));
            }

            return sb.ToString();
        }

        public static string ToStringWithCommaSeparatedContents<T>(this List<T> list, bool discardEmptyListElements = true)
        {
            var sb = new StringBuilder();

            for (int i = 0; i < list.Count; i++)
            {
                if (discardEmptyListElements == false || list[i] != null)
                {
                    // The comma test goes by index, not by how many items are kept. With
                    // discarding on, [1, 2, null] gives "1,2," because the skipped null is the
                    // last index.
                    if (i < list.Count - 1)
                    {
                        sb.Append(string.Format("{0},", list[i]));
                    }
                    else
                    {
                        sb.Append(string.Format("{0}", list[i]));
                    }
                }

            }

            return sb.ToString();
        }

        public static string ToStringWithNewLines<T>(this List<T> list)
        {
            var sb = new StringBuilder();

            for (int i = 0; i < list.Count; i++)
            {
                // AppendLine ends every item with a newline, the last one too.
                sb.AppendLine(string.Format("{0}", list[i]));
            }

            return sb.ToString();
        }

        /// <summary>
        /// Removes empty strings,or whitespace, betwix list elements.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="list"></param>
        /// <returns></returns>
        public static List<string> RemoveEmptyStrings<T>(this List<T> list)
        {
            if (list == null)
                return new List<string>();

            // Items become strings through ToString, and null, empty and whitespace-only results
            // are dropped; for example, ["a", " ", null, "b"] gives ["a", "b"].
            return list.Select(item => item?.ToString()).Where(s => !string.IsNullOrWhiteSpace(s)).ToList();
        }
    }
}
