/*
 * Holds regex patterns for classifying and splitting calculator input lines, with thin wrappers
 * over Regex.Split, Regex.Match and Regex.Replace. Several patterns, such as IsSetting, IsLoop and
 * IsGraph, are unanchored, so the word appearing anywhere in the text counts as a match.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace MathEngine.Tools
{
    public static class RegexTool
    {
        /// <summary>
        /// Because of the *, this pattern and IsAlphaNumeric also match the empty string, so
        /// IsMatchFound succeeds with them on any input.
        /// </summary>
        public const string IsAlphaPattern = @"[a-zA-Z]*";

        public const string IsAlphaNumeric = @"[a-zA-Z0-9]*";
        public const string IsDigitPattern = @"[0-9]|\.";
        /// <summary>
        /// Optional sign, digits, an optional dot, then optional digits: "-12.5" and "3." match,
        /// while ".5" and "1e5" do not.
        /// </summary>
        public const string IsNumbPattern = @"^[-+]?[0-9]+\.?[0-9]*$";
        public const string SingleLine = @"^.*$";
        /// <summary>
        /// Alternatives are a leading word then = not followed by another =, so x == 1 is not an
        /// assignment; a leading word then is; a word then was anywhere; -&gt; followed by a word;
        /// or a colon followed by whitespace.
        /// </summary>
        public const string IsVariableAssignment = @"(^\w+\s*=(?!=))|(^\w+\s+is\s+)|(\w+\s+was\s+)|(->\s*\w+)|:\s";
        public const string IsFunctionDefinition = @"((\)=)|(\)\s=))(?!=)\s*";
        public const string IsSetting = @"mode";
        public const string IsUnitConversion = @"^\d+.+(to|in)\s+\w+$";
        public const string IsMatrixAssignedToAVariable = @"\w=\[.+\]";
        public const string IsLoop = @"loop";
        public const string IsValidLoop = @".\(.+,.+,.+\)";
        public const string IsGraph = @"graph";


        public const string SplitOnCommentThatIsAtTheEndOfSomethingElse = @"'(?<!^')";
        public const string SplitVariableAssignment = @"\=| is | was |: ";
        /// <summary>
        /// Splits "name(expression,start,end)" at the first "(", the last two commas and the closing
        /// ")", so the expression may hold commas and parentheses of its own.
        /// </summary>
        public const string SplitLoopArguments = @"(?<=^[^(]*)\(|,(?=[^,]*,[^,]*\)\s*$)|,(?=[^,]*\)\s*$)|\)\s*$";
        public const string SplitVariablePostAssignment = @"->";
        /// <summary>
        /// For "f(x)=x*2", splitting gives f, x and x*2. The first ( counts only when an = follows
        /// later, and ) with optional spaces before = is the second cut.
        /// </summary>
        public const string SplitFunction = @"\((?=.+=)|\)\s*=";
        public const string SplitLoopStatement = @"(?<=loop)\(|,|\)(?!.*\))";
        /// <summary>
        /// Regex.Split keeps empty ends, so &lt;1,2&gt; yields an empty string, 1, 2 and another
        /// empty string.
        /// </summary>
        public const string SplitVector = @"<|,|>";

        public const string WhiteSpace = @"(\s+)";
        public const string NewLine = @"(\n)";
        public const string CarriageReturn = @"(\r)";
        /// <summary>
        /// Removes all whitespace, not just line breaks, since \s already covers \n and \r.
        /// </summary>
        public const string CleanPattern = @"(\s+)|(\n)|(\r)";

        public const string TokenizeTerms = @"(-)|(\+)";

        public const string Superscripts = @"¹|²|³|⁴|⁵|⁶|⁷|⁸|⁹|⁰";

        public static string[] Split(string input, string pattern)
        {
            return Regex.Split(input, pattern);
        }

        public static string[] Split(string input, char symbol)
        {
            return input.Split(symbol);
        }

        public static List<string> SplitIntoList(string input, string pattern)
        {
            return Split(input, pattern).ToList();
        }

        public static List<string> SplitIntoList(string input, char symbol)
        {
            return Split(input, symbol).ToList();
        }

        public static bool IsMatchFound(string x, string pattern)
        {
            return Regex.Match(x, pattern).Success;
        }

        public static string Remove(string x, string pattern)
        {
            return Regex.Replace(x, pattern, string.Empty);
        }

        public static bool IsNumb(string str)
        {
            return IsMatchFound(str, IsNumbPattern);
        }

        public static bool IsDigit(string str)
        {
            return IsMatchFound(str, IsDigitPattern);
        }

        public static string Clean(string input)
        {
            return Regex.Replace(input, CleanPattern, string.Empty);
        }
    }
}
