/*
 * Converts string arrays into filtered arrays, numeric arrays, joined text and lists. Each numeric
 * conversion is all-or-nothing: the first entry that fails to parse throws a plain Exception, so
 * no partially filled array is returned.
 */
using System.Collections.Generic;

namespace MathEngine
{
    public static class StringArrayExtensions
    {
        /// <summary>
        /// Keeps the original order. Whitespace-only entries such as a single space are kept, since
        /// only null and the empty string are dropped.
        /// </summary>
        public static string[] RemoveEmptySlots(this string[] array)
        {
            var list = new List<string>();
            for (int i = 0; i < array.Length; i++)
            {
                if (array[i] != null && array[i] != string.Empty)
                {
                    list.Add(array[i]);
                }
            }
            return list.ToArray();
        }

        /// <summary>
        /// Parses with the current culture, so whether 1.5 or 1,5 is accepted depends on the
        /// machine's settings. A null entry also fails and throws.
        /// </summary>
        public static double[] ToDoubleArray(this string[] array)
        {
            var d_arr = new double[array.Length];
            for (int i = 0; i < array.Length; i++)
            {
                double val;
                if (double.TryParse(array[i], out val))
                {
                    d_arr[i] = val;
                }
                else
                {
                    throw new System.Exception("ToDoubleArray: String could not be parsed to double.");
                }
            }

            return d_arr;
        }

        /// <summary>
        /// Values outside the int range, such as 3000000000, fail to parse and throw like any other
        /// bad entry.
        /// </summary>
        public static int[] ToIntArray(this string[] array)
        {
            var i_arr = new int[array.Length];
            for (int i = 0; i < array.Length; i++)
            {
                int val;
                if (int.TryParse(array[i], out val))
                {
                    i_arr[i] = val;
                }
                else
                {
                    throw new System.Exception("ToIntArray: String could not be parsed to int.");
                }
            }

            return i_arr;
        }


        /// <summary>
        /// Accepts only whole numbers from 0 to 255; 256 or -1 makes it throw.
        /// </summary>
        public static byte[] ToByteArray(this string[] array)
        {
            var i_arr = new byte[array.Length];
            for (int i = 0; i < array.Length; i++)
            {
                byte val;
                if (byte.TryParse(array[i], out val))
                {
                    i_arr[i] = val;
                }
                else
                {
                    throw new System.Exception("ToByteArray: String could not be parsed to byte.");
                }
            }

            return i_arr;
        }

        

        /// <summary>
        /// Example: {a, b, c} gives a,b,c with no trailing comma. An empty array gives an empty
        /// string, and a null entry contributes nothing between its commas.
        /// </summary>
        public static string ToStringContents(this string[] array)
        {
            var sb = new System.Text.StringBuilder();

            for (int i = 0; i < array.Length; i++)
            {
                if (i < array.Length - 1)
                {
                    sb.Append(string.Format("{0},", array[i]));
                }
                else
                {
                    sb.Append(string.Format("{0}", array[i]));
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Lines are separated by Environment.NewLine, and the last line has no line break after
        /// it.
        /// </summary>
        public static string ToStringContents_NewLineSeparated(this string[] array)
        {
            var sb = new System.Text.StringBuilder();

            for (int i = 0; i < array.Length; i++)
            {
                if (i < array.Length - 1)
                {
                    sb.AppendLine(string.Format("{0}", array[i]));
                }
                else
                {
                    sb.Append(string.Format("{0}", array[i]));
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Copies the entries in order, nulls included.
        /// </summary>
        public static List<string> ToList(this string[] array)
        {
            var list = new List<string>();
            
            foreach (var s in array)
            {
                list.Add(s);
            }

            return list;
        }
    }
}
