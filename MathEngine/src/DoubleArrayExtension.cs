/*
 * Extension methods that turn a double array into text, either one comma-joined string or a string
 * per element.
 */
using System.Linq;
using System.Text;

namespace MathEngine
{
    public static class DoubleArrayExtension
    {
        /// <summary>
        /// Elements are joined with bare commas, so {1.5, 2} gives "1.5,2"; an empty array gives
        /// "".
        /// </summary>
        public static string ToStringContents(this double[] array)
        {
            StringBuilder stringBuilder = new StringBuilder();
            for (int i=0;i<array.Length;i++)
            {
                if(i<(array.Length-1))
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

        public static string[] ToStringArray(this double[] array)
        {
            string[] strArray = new string[array.Length];
            for (int i = 0; i < array.Length; i++)
            {
                // Each element goes through double.ToString, so the text follows the current
                // culture's number format.
                strArray[i] = array[i].ToString();
            }
            return strArray;
        }
    }
}
