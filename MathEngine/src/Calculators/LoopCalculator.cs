/*
 * Evaluates a parsed expression again and again while stepping one named variable, either to
 * sample (x, y) points or to build a sum or product. Each method seeds a ScopeList with that
 * variable set to 0. On every step it deep-clones the expression's postfix tokens, writes the
 * current step value into the scope, and injects it into the clone with Injector. It then
 * evaluates the clone with Evaluator.Do. Because injection works on a copy,
 * expression.PostfixTokens stays as it was, and each step starts from the same tokens.
 */
using MathEngine.DataTypes;
using MathEngine.Eval;
using MathEngine.Tokens.ScopeTokens;
using MathEngine.Tokens.LiteralTokens;
using MathEngine.TokenDataStructures;
using System.Collections.Generic;

namespace MathEngine.Calculators
{
    public static class LoopCalculator
    {
        public static List<Vector2D> Loop(string variable, MathExpression expression, double startIndex, double endIndex, double increment)
        {
            List<Vector2D> vectors = new List<Vector2D>();
            var scopeList = new ScopeList { new VariableToken(variable, null, new NumberLiteralToken(0), SpecificType.Number) };

            // The end is exclusive here, so start 0, end 1 and increment 0.25 give x = 0, 0.25,
            // 0.5 and 0.75. The increment must be positive for the loop to finish when start is
            // below end.
            for (double i = startIndex; i < endIndex; i += increment)
            {
                TokenList postfix = expression.PostfixTokens.DeepClone();

                scopeList.UpdateVariable(variable, i);

                Injector.UpdateVariablesAndInject(postfix, scopeList);

                // Expects Evaluator.Do to return a NumberLiteralToken; for any other token the
                // as-cast gives null and reading Value throws NullReferenceException.
                double yValue = (double)(Evaluator.Do(postfix) as NumberLiteralToken).Value;

                vectors.Add(new Vector2D(i, yValue));
            }

            return vectors;
        }

        public static double SummationLoop(MathExpression expression, double startIndex, double endIndex, string variable = "i", double increment = 1.0)
        {
            // A range with start above end runs no step and returns this 0.
            double sum = 0;
            var scopeList = new ScopeList { new VariableToken(variable, null, new NumberLiteralToken(0), SpecificType.Number) };

            // Unlike Loop, the end is inclusive, so i from 1 to 3 adds f(1)+f(2)+f(3). Adding a
            // fractional increment again and again builds up rounding, so the last step can land
            // just above endIndex and be skipped.
            for (double i = startIndex; i <= endIndex; i += increment)
            {
                TokenList postfix = expression.PostfixTokens.DeepClone();

                scopeList.UpdateVariable(variable, i);

                Injector.UpdateVariablesAndInject(postfix, scopeList);

                double value = (double)(Evaluator.Do(postfix) as NumberLiteralToken).Value;

                sum += value;
            }

            return sum;
        }

        public static double ProductLoop(MathExpression expression, double startIndex, double endIndex, string variable = "i", double increment = 1.0)
        {
            // Starting at 1 means an empty range returns 1, and any single zero factor makes the
            // whole result 0.
            double prod = 1.0;
            var scopeList = new ScopeList { new VariableToken(variable, null, new NumberLiteralToken(0), SpecificType.Number) };

            for (double i = startIndex; i <= endIndex; i += increment)
            {
                TokenList postfix = expression.PostfixTokens.DeepClone();

                scopeList.UpdateVariable(variable, i);

                Injector.UpdateVariablesAndInject(postfix, scopeList);

                double value = (double)(Evaluator.Do(postfix) as NumberLiteralToken).Value;

                prod *= value;
            }

            return prod;
        }
    }
}
