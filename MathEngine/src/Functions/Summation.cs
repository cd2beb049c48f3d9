using MathEngine.Functions;
using MathEngine.Tokens.LiteralTokens;
using MathEngine.Tokens.ScopeTokens;
using MathEngine.TokenDataStructures;
using System;
using System.Collections.Generic;
using MathEngine.DataTypes;

namespace MathEngine.Functions
{
    /// <summary>
    /// The summation.
    /// </summary>
    [Serializable]
    public class Summation : Function
    {
        /// <summary>
        /// The lexeme the index variable must have in the parsed expression for a summation to find
        /// it.
        /// </summary>
        public const string IndexName = "i";

        public Summation() : base(ParamAmount.POLYAD)
        { }

        public double Process(string lower, string upper, string expression, NamedTokenDictionary dictionary, AngleUnit mode, ScopeList scope = null)
        {
            return Proc(lower, upper, expression, dictionary, mode, scope);
        }

        public double Process(double lower, double upper, TokenList parsedExpression, NamedTokenDictionary dictionary, AngleUnit mode, ScopeList scope = null)
        {
            // The scope argument is accepted but not passed on.
            return Proc(lower, upper, parsedExpression, dictionary, mode);
        }

        public Number Process(Number lower, Number upper, TokenList parsedExpression, NamedTokenDictionary dictionary, AngleUnit mode)
        {
            return (Number)Proc((double)lower, (double)upper, parsedExpression, dictionary, mode);
        }

        /// <summary>
        /// String parameter version. Creates an index variable, and an internal scoping mechanism to do the summation.
        /// </summary>
        /// <param name="lower">The lower bound of summation --starts at i.</param>
        /// <param name="upper">Upper bound of summation --ends at i.</param>
        /// <param name="expression">The expression to evaluate every loop of summation.</param>
        /// <param name="dictionary">The valid dictionary of all tokens.</param>
        /// <param name="mode">Selected trigonometric mode.</param>
        /// <param name="scope">This token list is filled with scoping variables.</param>
        /// <returns>The value of the sum.</returns>
        public static double Proc(string lower, string upper, string expression, NamedTokenDictionary dictionary, AngleUnit mode, ScopeList scope = null)
        {
            // parses the expression.
            NumberLiteralToken low = TokenFactory.NewToken((Number)double.Parse(lower));
            // must push back 'i' value
            if (scope == null)
                scope = new ScopeList();
            scope.Add(new VariableToken(IndexName, lower, low, SpecificType.Number));
            // The index variable is added to scope before parsing so the parser resolves "i" as a
            // variable. A null scope is replaced by a new, empty one above.
            TokenList parsedExpression = MathX.Parse(expression, dictionary, scope);
            // double.Parse uses the current culture and throws on text that is not a number.
            return Proc(double.Parse(lower), double.Parse(upper), parsedExpression, dictionary, mode);
        }

        /// <summary>
        /// The Tokenlist, pre-parsed and filled with scope tokens version.
        /// </summary>
        /// <param name="lower">Parameters are scoped.</param>
        /// <param name="upper">Parameters are scoped.</param>
        /// <param name="parsedExpression">Token list.</param>
        /// <param name="dictionary">Valid token dictionary.</param>
        /// <param name="mode">Trig mode.</param>
        /// <returns>The result of the summation.</returns>
        public static double Proc(double lower, double upper, TokenList parsedExpression, NamedTokenDictionary dictionary, AngleUnit mode)
        {
            // need index to hit scoping variables.
            int indexOfIndex = GetIndexOfIndexVariable(parsedExpression);
            List<int> indices = new List<int>();
            for (int t = indexOfIndex; t < parsedExpression.Count; t++)
                if (parsedExpression[t].Lexeme == IndexName)
                    indices.Add(t);
            // The loop runs while i is at most upper, so upper itself is included; for lower 1 and
            // upper 4, i takes the values 1, 2, 3 and 4.
            double i = lower;
            double answer = 0;
            while (i <= upper)
            {
                // scope must be updated to move index

                foreach (int t in indices)
                    parsedExpression[t] = TokenFactory.NewToken((Number)i);

                // The index always steps by 1, so a fractional lower bound keeps its fraction, for
                // example 0.5, 1.5, and so on.
                i++;
            }
            return answer;
        }

        /// <summary>
        /// Finds the index of the index variable.
        /// </summary>
        /// <param name="tokens">The tokens in the parsed form of the expression.</param>
        /// <returns>The index of the index variable in the parsed expression.</returns>
        public static int GetIndexOfIndexVariable(TokenList tokens)
        {
            for (int i = 0; i < tokens.Count; i++)
            {
                if (tokens[i].Lexeme == IndexName)
                    return i;
            }
            // Only the first token with the index lexeme is found; an expression without it cannot
            // be summed.
            throw new Exception("Summation: Index variable does not exist.");
        }
    }
}
