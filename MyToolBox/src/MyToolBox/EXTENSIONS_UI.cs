/*
 * Extension methods and helpers shared across the toolbox. They cover WPF TextBox caret, line and
 * selection handling; string forms of char, double and string arrays and of lists; parsing string
 * arrays into numbers; a deep copy made by serialization; small string helpers; and
 * NumberBaseCalc, which converts between bases given as digit strings. The TextBox helpers build
 * on one another: GetCurrentLineIndex returns a 1-based line that the others turn back into a
 * 0-based index, and SelectFullLine relies on GetLastCharacterIndexFromLine. NumberBaseCalc goes
 * through a double in every conversion and backs ColorDrawTool's hex helpers.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Controls;

namespace MyToolBox
{
    // TextBox Extensions
    #region
    public static class TextBoxExtension
    {
        // Method 1: Go to line and column inside textbox.
        public static void GoTo(this TextBox tb, int line, int column)
        {
            // Line and column are both 1-based. A line or column below 1, or a line past
            // LineCount, returns without moving the caret.
            if (line < 1 || column < 1 || tb.LineCount < line)
                return;

            tb.SelectionStart = tb.GetCharacterIndexFromLineIndex(line - 1) + column - 1;
            tb.SelectionLength = 0;
        }

        // Method 2: return the current line.
        public static int GetCurrentLineIndex(this TextBox tb)
        {
            // Reads the line from SelectionStart and adds 1, so the first line reports 1.
            return tb.GetLineIndexFromCharacterIndex(tb.SelectionStart) + 1;
        }

        // Method 3: Returns the last index of the current line.
        public static int GetCharacterIndexOfEndOfCurrentLine(this TextBox tb)
        {
            int current_line = GetCurrentLineIndex(tb);

            // current_line is 1-based, so current_line - 1 is the caret's 0-based line.
            return tb.GetLastCharacterIndexFromLine(current_line - 1);
        }

        // Method 4: Return last index from a line.
        public static int GetLastCharacterIndexFromLine(this TextBox tb, int line_index)
        {
            try
            {
                return tb.GetCharacterIndexFromLineIndex(line_index + 1) - 2;
            }
            catch
            {
                // When there is no next line, the call above throws. The last index of the whole
                // text is used instead, which is -1 for empty text.
                return tb.Text.Length - 1; // last line.
            }
        }

        public static void AddText(this TextBox tb, string[] text)
        {
            // Each string is followed by a single '\n', and every pass reassigns the whole Text,
            // so n strings replace the content n times.
            foreach (string s in text)
                tb.Text = tb.Text + s + '\n';
        }

        // Add text at caret.
        public static void AddText(this TextBox tb, string text)
        {
            // Insert text.
            int temp = tb.SelectionStart;
            // SelectionStart is saved first because assigning Text replaces the whole content. The
            // text goes in at the caret, and any selected text is kept rather than replaced.
            tb.Text = tb.Text.Insert(tb.CaretIndex, text);

            // Place caret after the insertion.
            tb.CaretIndex = temp + text.Length;
        }

        public static void SetCursorPositionToEndOfText(this TextBox tb)
        {
            // Places an empty selection after the last character.
            tb.SelectionStart = tb.Text.Length;
            tb.SelectionLength = 0;
        }

        public static void SelectFullLine(this TextBox tb, int line_index)
        {
            int start_index = tb.GetCharacterIndexFromLineIndex(line_index);
            int end_index = tb.GetLastCharacterIndexFromLine(line_index);

            // The end index is inclusive, so the selection length counts it too.
            tb.Select(start_index, end_index - start_index + 1);
        }

        public static bool CheckIfFirstCharacterOnCurrentLine(this TextBox tb)
        {
            int current_line = GetCurrentLineIndex(tb);
            // True when the caret sits at the start index of the line found from SelectionStart,
            // which includes the caret on an empty line.
            return tb.GetCharacterIndexFromLineIndex(current_line - 1) == tb.CaretIndex;
        }
    }
    #endregion

    // Char[] Extensions
    #region
    public static class CharArrayExtension
    {
        // Trim char array
        // pre: 'c' 'o' 'd' 'e' ' ' 'c' 'o' 'd' 'e' ' '
        // pos: 'c' 'o' 'd' 'e' ' ' 'c' 'o' 'd' 'e'
        public static char[] Trim(this char[] x)
        {
            // An all-whitespace array leaves start at the last index and end at -1. The new length
            // is then clamped to 0. An empty array gives a length of 0.
            int start, end;

            // find starting point.
            for (start = 0; start < x.Length - 1; start++)
                if (char.IsWhiteSpace(x[start]) == false) break;

            // find ending point.
            for (end = x.Length - 1; end >= 0; end--)
                if (char.IsWhiteSpace(x[end]) == false) break;

            int j = 0;
            // Only leading and trailing whitespace is removed and inner spaces stay. For example,
            // ' ','a',' ','b',' ' gives start 1 and end 3, and the result is 'a',' ','b'.
            char[] trimmed = new char[Math.Max(end - start + 1, 0)];
            for (int i = start; i <= end; i++)
            {
                trimmed[j] = x[i];
                j++;
            }
            return trimmed;
        }

        public static string ToStringContents_CommaSeparated(this char[] array)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < array.Length; i++)
            {
                // Every element but the last is followed by a comma, so ['a','b','c'] gives
                // "a,b,c" and an empty array gives an empty string.
                if (i < array.Length - 1)
                    sb.Append($"{array[i]},");
                else
                    sb.Append($"{array[i]}");
            }
            return sb.ToString();
        }

        public static string ToStringContents(this char[] array)
        {
            StringBuilder sb = new StringBuilder();
            // Joins the characters with no separator; for example, ['h','i'] gives "hi".
            for (int i = 0; i < array.Length; i++)
                sb.Append($"{array[i]}");
            return sb.ToString();
        }
    }
    #endregion

    // Double[] Extensions
    #region
    public static class DoubleArrayExtension
    {
        public static string ToStringContents(this double[] array)
        {
            StringBuilder sb = new StringBuilder();
            // Values are formatted with the current culture, so its decimal separator appears in
            // the output. For example, [1, 2] gives "1,2".
            for (int i = 0; i < array.Length; i++)
            {
                if (i < array.Length - 1)
                    sb.Append($"{array[i]},");
                else
                    sb.Append($"{array[i]}");
            }
            return sb.ToString();
        }
        public static string[] ToStringArray(this double[] array)
        {
            string[] stringArray = new string[array.Length];
            for (int i = 0; i < array.Length; i++)
            {
                // Uses the current culture's default number format, the same as ToStringContents.
                stringArray[i] = array[i].ToString();
            }
            return stringArray;
        }
    }
    #endregion

    // List Extensions
    #region
    public static class ListExtensions
    {
        public static T LastItem<T>(this System.Collections.Generic.List<T> list)
        {
            // An empty list gives default(T), such as null for reference types or 0 for int. A
            // list whose last item equals that default returns the same value.
            if (list.Count > 0)
            {
                return list[list.Count - 1];
            }
            else
            {
                return default;
            }

        }

        public static string ToStringAllContents<T>(this System.Collections.Generic.List<T> list, bool discardEmptyListElements = true)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < list.Count; i++)
            {
                // Items are joined with no separator; for example, [1, 2, 3] gives "123".
                if (list[i] == null && discardEmptyListElements) continue;
                sb.Append($"{list[i]}");
            }
            return sb.ToString();
        }

        public static string ToStringWithCommaSeparatedContents<T>(this System.Collections.Generic.List<T> list, bool discardEmptyListElements = true)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < list.Count; i++)
            {
                if (discardEmptyListElements && list[i] == null) continue;
                // Every item before the last position gets a trailing comma; for example, [1, 2,
                // 3] gives "1,2,3".
                if (i < list.Count - 1)
                    sb.Append($"{list[i]},");
                else
                    sb.Append($"{list[i]}");
            }
            return sb.ToString();
        }

        public static string ToStringWithNewLines<T>(this System.Collections.Generic.List<T> list)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < list.Count; i++)
            {
                // AppendLine adds Environment.NewLine after every item, the last included, so the
                // result ends with a line break.
                sb.AppendLine($"{list[i]}");
            }
            return sb.ToString();
        }

        public static System.Collections.Generic.List<string> RemoveEmptyStrings<T>(this System.Collections.Generic.List<T> list)
        {
            // Each element becomes its ToString text and nulls stay null. Nulls, empty strings and
            // whitespace-only strings are then dropped, and the result is a List<string> whatever
            // T is.
            return list.Select(s => s == null ? null : s.ToString()).Where(s => !string.IsNullOrWhiteSpace(s)).ToList();
        }


    }
    #endregion

    // Object Extensions
    #region
    public static class ObjectExtensions
    {
        // Returns a deep clone of the current object. Not for object references - use shallow copy instead.
        public static object DeepClone(this object o)
        {
            // Save the current state into a memory stream.
            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            // The object and every object it reaches must be of a serializable type, or Serialize
            // throws. The copy is rebuilt from bytes, so it shares no references with the source.
            System.IO.MemoryStream memoryStream = new System.IO.MemoryStream();

            formatter.Serialize(memoryStream, o);
            // Rewinds to the start so Deserialize reads what Serialize just wrote, rather than
            // starting at the end of the stream.
            memoryStream.Position = 0;

            return formatter.Deserialize(memoryStream); // Load the current state into a new object.
        }
    }
    #endregion

    // String[] Extensions
    #region
    public static class StringArrayExtensions
    {
        // Remove empty '' slots from a string[] array.
        public static string[] RemoveEmptySlots(this string[] array)
        {
            System.Collections.Generic.List<string> list = new System.Collections.Generic.List<string>();
            // Drops null and empty entries only. Whitespace strings such as " " are kept, and the
            // remaining entries keep their order.
            for (int i = 0; i < array.Length; i++)
                if (array[i] != null && array[i] != string.Empty)
                    list.Add(array[i]);
            return list.ToArray();
        }
        public static double[] ToDoubleArray(this string[] array)
        {
            double[] array_parsed = new double[array.Length];
            // Parsing uses the current culture. The first string that fails to parse throws, so no
            // partial array comes back; for example, ["2", "x"] throws on "x".
            for (int i = 0; i < array.Length; i++)
                if (double.TryParse(array[i], out double result))
                    array_parsed[i] = result;
                else
                    throw new System.Exception("ToDoubleArray: String could not be parsed to double.");
            return array_parsed;
        }
        public static int[] ToIntArray(this string[] array)
        {
            int[] array_parsed = new int[array.Length];
            // Throws on the first entry that is not a whole number in int range, such as "2.5" or
            // "3000000000".
            for (int i = 0; i < array.Length; i++)
                if (int.TryParse(array[i], out int result))
                    array_parsed[i] = result;
                else
                    throw new System.Exception("ToIntArray: String could not be parsed to int.");
            return array_parsed;
        }
        public static byte[] ToByteArray(this string[] array)
        {
            byte[] array_parsed = new byte[array.Length];
            // Only whole numbers from 0 to 255 parse, so "256" or "-1" throws.
            for (int i = 0; i < array.Length; i++)
                if (byte.TryParse(array[i], out byte result))
                    array_parsed[i] = result;
                else
                    throw new System.Exception("ToByteArray: String could not be parsed to byte.");
            return array_parsed;
        }
        public static string ToStringContents(this string[] array)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < array.Length; i++)
            {
                // Comma-joins the entries; for example, ["a", "b"] gives "a,b". A null entry adds
                // nothing between its commas.
                if (i < array.Length - 1)
                    sb.Append($"{array[i]},");
                else
                    sb.Append($"{array[i]}");
            }
            return sb.ToString();
        }
        public static string ToStringContents_NewLineSeparated(this string[] array)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < array.Length; i++)
            {
                // Every entry but the last is followed by a line break, so the result has no
                // trailing newline.
                if (i < array.Length - 1)
                    sb.AppendLine($"{array[i]}");
                else
                    sb.Append($"{array[i]}");
            }
            return sb.ToString();
        }
        public static System.Collections.Generic.List<string> ToList(this string[] array)
        {
            System.Collections.Generic.List<string> list = new System.Collections.Generic.List<string>();
            // Copies the element references into a new list, so later changes to the list do not
            // touch the array.
            foreach(string s in array)
            {
                list.Add(s);
            }
            return list;
        }
    }
    #endregion

    // string Extensions
    #region
    public static class StringExtensions
    {
        // Convert string to string[] array.
        public static string[] ToStringArray(this string x)
        {
            string[] spl = new string[x.Length];
            // Splits into one-character strings per UTF-16 code unit, so a character outside the
            // Basic Multilingual Plane becomes two entries.
            for (int i = 0; i < x.Length; i++)
            {
                spl[i] = x.Substring(i, 1);
            }
            return spl;
        }
        public static System.Collections.Generic.List<string> ToList_SeparatedAtNewLines(this string x)
        {
            // Splits only on "\r\n", so a lone '\n' stays inside an entry. An empty string gives a
            // list with one empty entry.
            return System.Text.RegularExpressions.Regex.Split(x, @"\r\n").ToList();
        }
        public static void P(this string x, string prefix = "", string postfix = "")
        {
            // Writes the prefix, the text and the postfix as one console line.
            System.Console.WriteLine($"{prefix}{x}{postfix}");
        }
        public static string RemoveWhiteSpace(this string x)
        {
            // Removes only the space character; tabs and line breaks stay.
            return x.Replace(" ", "");
        }
        public static string Compact(this string x)
        {
            // Lower-cases with the current culture, then drops spaces; for example, "Sky Blue"
            // gives "skyblue".
            return x.ToLower().RemoveWhiteSpace();
        }

    }
    #endregion

    #region NumberBaseCalculator

    public class NumberBaseCalc
    {
        /// <summary>
        /// Each string lists a base's digits in value order: a digit's index is its value, and the
        /// string's length is the base.
        /// </summary>
        public const string Alphabet = "0123456789abcdefghijklmnopqrstuvwxyz";
        public const string Hex = "0123456789abcdef";
        public const string Dec = "0123456789";
        public const string Oct = "01234567";
        public const string Bin = "01";


        public static string DeciToX(double deci, string newBase)
        {
            // Zero needs its own case because the loop below emits no digit for it.
            if (deci == 0)
                return "0";
            string x = "";
            int nbase = newBase.Length;
            // A digit string shorter than two characters gives this message text in place of a
            // number rather than throwing.
            if (nbase <= 1)
                return "cannot have 0 base";
            // Digits come out least significant first and are prepended. Example for 255 in Hex:
            // 255 % 16 = 15 gives 'f' and 255 / 16 floors to 15. That gives 'f' again and floors
            // to 0, which ends the loop, so the result is "ff".
            while (deci > 0)
            {
                // The remainder is taken on the double before the int cast.
                char sd = newBase.ToCharArray().ElementAt((int)(deci % nbase));
                x = sd.ToString() + x;
                // A fractional input keeps only its integer digits: 2.5 gives digit 2 and then
                // floors to 0.
                deci = (double)Math.Floor(deci / nbase);
            }
            return x;
        }

        public static double XToDeci(string value, string theBase)
        {
            double deci = 0;
            int bsize = theBase.Length;
            int vsize = value.Length;
            // Walks from the rightmost character, and the exponent pow - 1 equals vsize - 1 - i,
            // the digit's position from the right. Example: "1f" in Hex gives 15 × 16^0 + 1 × 16^1
            // = 31. An empty string gives 0.
            for (int i = vsize - 1; i >= 0; i--)
            {
                string cc = value.Substring(i, 1);
                // A character not in theBase is looked up again in lower case, and throws if still
                // not found.
                int index = theBase.IndexOf(cc);
                if (index < 0)
                    index = theBase.IndexOf(cc.ToLowerInvariant());
                if (index < 0)
                    throw new ArgumentException("XToDeci: Character is not a digit of the base.");
                int pow = vsize - 1 - i + 1;
                deci += index * (Math.Pow(bsize, pow - 1));
            }
            return deci;
        }

        public static string BaseToBase(string value, string valueBase, string outputBase)
        {
            // Goes through a double, so exact results hold only up to 2^53. Example: "ff" from Hex
            // to Bin gives "11111111".
            double deci = XToDeci(value, valueBase);
            return DeciToX(deci, outputBase);
        }

        public static string DeciToX(double deci, int numberBase)
        {
            // Takes the first numberBase digits of Alphabet, so bases 2 to 36 work, and 16 gives
            // the same digits as Hex. A base above 36 makes Substring throw, and 0 or 1 gives the
            // message text from DeciToX.
            return DeciToX(deci, Alphabet.Substring(0, numberBase));
        }

        public static double HexToDeci(string value)
        {
            // Accepts upper- or lower-case digits; for example, "FF" gives 255.
            return XToDeci(value, Hex);
        }
        public static double OctToDeci(string value)
        {
            return XToDeci(value, Oct);
        }
        public static double BinToDeci(string value)
        {
            return XToDeci(value, Bin);
        }

        public static string DeciToHex(double deci)
        {
            // Writes lower-case digits with no prefix or leading zeros; for example, 10 gives "a".
            return DeciToX(deci, Hex);
        }

        public static string DeciToOct(double deci)
        {
            // For example, 8 gives "10".
            return DeciToX(deci, Oct);
        }

        public static string DeciToBin(double deci)
        {
            // For example, 5 gives "101".
            return DeciToX(deci, Bin);
        }

        public static string GetNumberBaseAlphabet(int numberBase)
        {
            // This is the same digit string that DeciToX(double, int) uses. A base above 36
            // throws.
            return Alphabet.Substring(0, numberBase);
        }
    }
    #endregion
}
