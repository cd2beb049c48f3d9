using System.Globalization;
using System.Threading;
using MathEngine;
using MathEngine.CalcPadItems;
using MathEngine.TokenDataStructures;
using MathEngine.UnitModule;
using Xunit;

// The engine keeps its loaded quantities in static state (QuantityTool.QList), and the custom data tests rewrite the data files.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MathPad.Tests
{
    /// <summary>
    /// A dictionary loaded from the shipped data files the way CalcPad loads it, and the page calls beneath MathPage.EvaluateLine.
    /// </summary>
    internal static class Engine
    {
        private static NamedTokenDictionary dictionary;

        public static NamedTokenDictionary Dictionary
        {
            get
            {
                Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
                return dictionary ??= Load();
            }
        }

        public static NamedTokenDictionary Load()
        {
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            var loaded = new NamedTokenDictionary("abcdefghijklmnopqrstuvwxyz.");
            DataManager.AddDataToDictionary(loaded, new QuantityInfoList());
            return loaded;
        }

        /// <summary>Evaluates the lines of a page top-down, as MathPage does for expressions and assignments.</summary>
        public static MathPageLine Eval(string text, MathPage page = null, NamedTokenDictionary dictionary = null)
        {
            dictionary ??= Dictionary;
            page ??= new MathPage(dictionary);
            MathPageLine line = System.Text.RegularExpressions.Regex.IsMatch(text, @"^\w+\s*=(?!=)")
                ? MathX.EvalVariableAssignmentReturnMathLine(text, dictionary, page)
                : MathX.EvalAndReturnMathLine(text, dictionary, page);
            page.Add(line);
            return line;
        }

        public static string Result(string text) => Eval(text).Result;
    }
}
