using MathEngine.DataTypes;
using MathEngine.Tokens;
using MathEngine.Tokens.ScopeTokens;
using MathEngine.TokenDataStructures;
using System;
using System.Collections.Generic;

namespace MathEngine.Functions
{
    /// <summary>
    /// Describes the fuNctions made by the user. Should be available for saving and loading.
    /// </summary>
    [Serializable]
    public class FunctionUserDefined : Function
    {
        /// <summary>
        /// The name of the function. This mus be unique.
        /// </summary>
        public string Name;
        /// <summary>
        /// The paramaters of this function.
        /// </summary>
        public string[] Param;
        /// <summary>
        /// Thhe expression to represent this function.
        /// </summary>
        public string Expression;
        /// <summary>
        /// This it the parse tree of the expression. Used to accelerate things.
        /// </summary>
        public TokenList ParsedExpression;
        /// <summary>
        /// Fundist version.
        /// </summary>
        /// <param name="name">The name of the function.</param>
        /// <param name="param">A single parameter in this case.</param>
        /// <param name="expression">Expression.</param>
        /// <param name="parsedExpression">Parsed expression tokens.</param>
        public FunctionUserDefined(string name, string param, string expression, TokenList parsedExpression) : this(name, new string[] { param }, expression, parsedExpression)
        { }
        /// <summary>
        /// Default ctor.
        /// </summary>
        /// <param name="name">The name of the function.</param>
        /// <param name="param">The parameters.</param>
        /// <param name="expression">Expression.</param>
        /// <param name="parsedExpression">Parsed expression tokens.</param>
        public FunctionUserDefined(string name, string[] param, string expression, TokenList parsedExpression) : base(1, ParamAmount.POLAD, ReturnType.NUMBER, FunctionName.FROM_OF)
        {
            this.Name = name;
            this.Param = param;
            this.Expression = expression;
            this.ParsedExpression = parsedExpression;
        }
        /// <summary>
        /// Updates a variable indicated by the name, from a function or vector, with a new value.
        /// </summary>
        /// <param name="name">The name of the variable.</param>
        /// <param name="value">The new value.</param>
        /// <returns>Returns true if the variable exists in the expression.</returns>
        public bool UpdateVariable(string name, double value)
        {
            // Every token whose lexeme matches is updated, and each is cast to
            // VariableToken without checking its type.
            bool found = false;
            foreach(var tok in ParsedExpression)
            {
                // Matching is by lexeme alone, so a non-variable token with the same text would
                // fail the cast below.
                if(tok.Lexeme == name)
                {
                    ((VariableToken)tok).Value = TokenFactory.NewToken((Number)value);
                    found = true;
                }
            }
            return found;
        }

        /// <summary>
        /// Returns a variabletoken if found.
        /// </summary>
        /// <param name="name">Name of token to find.</param>
        public VariableToken GetVariableToken(string name)
        {
            foreach (var tok in ParsedExpression)
            {
                // Both the lexeme and the minor type must match, so a non-variable token with the
                // same text is skipped.
                if (tok.Lexeme == name && tok.TypeMinor == MinorType.Variable)
                {
                    return (VariableToken)tok;
                }
            }
            // Null means the name does not occur as a variable in the parsed expression.
            return null;
        }
        /// <summary>
        /// Returns all variable tokens in the expression.
        /// </summary>
        public List<VariableToken> GetVariableTokens()
        {
            List<VariableToken> vars = new List<VariableToken>();
            foreach (var tok in ParsedExpression)
            {
                // Every variable occurrence is returned, so a name used twice in the expression
                // appears twice in the list.
                if (tok.TypeMinor == MinorType.Variable)
                {
                    vars.Add((VariableToken)tok);
                }
            }
            return vars;
        }
        /// <summary>
        /// Returns all variable tokens in the parameter list.
        /// </summary>
        public List<VariableToken> GetParameterTokens()
        {
            List<VariableToken> vars = new List<VariableToken>();
            foreach (var tok in ParsedExpression)
            {
                // Only variables whose lexeme matches one of the declared parameter names are
                // kept; the inner break stops a duplicate parameter name adding the token twice.
                if (tok.TypeMinor == MinorType.Variable)
                {
                    foreach(var p in Param)
                    {
                        if(p == tok.Lexeme)
                        {
                            vars.Add((VariableToken)tok);
                            break;
                        }
                    }
                }
            }
            return vars;
        }

    }
}
