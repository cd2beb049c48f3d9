using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace MathEngine
{


    public static class StringExtensions
    {
        /// <summary>
        /// Outputs the string to Console.
        /// </summary>
        /// <param name="x"></param>
        /// <param name="prefix"></param>
        /// <param name="postfix"></param>
        public static void P(this string x, string prefix = "", string postfix = "")
        {
            Console.WriteLine(string.Format("{0}{1}{2}", prefix, x, postfix));
        }

        /// <summary>
        /// String to String Array
        /// </summary>
        public static String[] ToStringArray(this string x)
        {
            String[] arr = new String[x.Length];
            for (int i = 0; i < x.Length; i++)
            {
                arr[i] = x.Substring(i, 1);
            }
            return arr;
        }

        /// <summary>
        /// Removes the whitespace.
        /// </summary>
        public static string RemoveWhiteSpace(this string x)
        {
            // Only the space character is removed; tabs and newlines stay.
            return x.Replace(" ", "");
        }


        /// <summary>
        /// Lower case without white-space.
        /// </summary>
        /// <param name="x"></param>
        /// <returns></returns>
        public static string Compact(this string x)
        {
            return x.ToLower().RemoveWhiteSpace();
        }


        /// <summary>
        /// Splits only on "\r\n"; text using bare "\n" comes back as one element.
        /// </summary>
        public static List<string> ToList_SeparatedAtNewLines(this string x)
        {
            return Regex.Split(x, @"\r\n").ToList();
        }

    }



}
