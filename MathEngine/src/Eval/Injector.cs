/*
 * Replaces variable tokens in a token line with the value tokens they hold, changing the list in
 * place. Overloads can leave one or several named user variables untouched. UpdateVariables first
 * copies current values from a ScopeList into matching variable tokens, and
 * UpdateVariablesAndInject does both steps in that order. The Do overloads return the same list
 * they were given, so calls can be chained.
 */
using MathEngine.CalcPadItems;
using MathEngine.CustomExceptions;
using MathEngine.DataTypes;
using MathEngine.Tokens;
using MathEngine.TokenDataStructures;
using MathEngine.Tokens.DictionaryTokens;
using MathEngine.Tokens.LiteralTokens;
using MathEngine.Tokens.ScopeTokens;
using System.Collections.Generic;

namespace MathEngine.Eval
{
    public static class Injector
    {
        public static TokenList Do(TokenList tokens)
        {
            PluginVariables(tokens);
            return tokens;
        }
        public static TokenList Do(TokenList tokens, string variableToSkip)
        {
            PluginVariables(tokens, variableToSkip);
            return tokens;
        }
        public static TokenList Do(TokenList tokens, string[] variablesToSkip)
        {
            PluginVariables(tokens, variablesToSkip);
            return tokens;
        }

        /// <summary>
        /// Reserved variables, such as the total and ans entries that Scoper builds, are replaced
        /// alongside user variables.
        /// </summary>
        public static void PluginVariables(TokenList tokens)
        {
            for (int i = 0; i < tokens.Count; i++)
            {
                if (tokens[i].TypeMinor == MinorType.Variable)
                {
                    tokens[i] = (tokens[i] as VariableToken).Value;
                }
                else if (tokens[i].TypeMinor == MinorType.ReservedVariable)
                {
                    tokens[i] = (tokens[i] as ReservedVariableToken).Value;
                }
            }
        }
        public static void PluginVariables(TokenList tokens, string variableToSkip)
        {
            for (int i = 0; i < tokens.Count; i++)
            {
                if (tokens[i].TypeMinor == MinorType.Variable)
                {
                    VariableToken variableToken = (VariableToken)tokens[i];
                    // Names are compared with ordinal, case-sensitive string equality. Reserved
                    // variables cannot be skipped by this overload and are always replaced.
                    if (variableToken.Name != variableToSkip)
                    {
                        tokens[i] = variableToken.Value;
                    }
                }
                else if (tokens[i].TypeMinor == MinorType.ReservedVariable)
                {
                    tokens[i] = (tokens[i] as ReservedVariableToken).Value;
                }
            }
        }
        public static void PluginVariables(TokenList tokens, string[] variablesToSkip)
        {
            for (int i = 0; i < tokens.Count; i++)
            {
                bool skip = false;
                // The skip check applies only to Variable tokens. All names are tested even after
                // a match, and an empty array behaves like the one-argument overload.
                foreach (var varToSkip in variablesToSkip)
                {
                    if (tokens[i].TypeMinor == MinorType.Variable && varToSkip == (tokens[i] as VariableToken).Name)
                    {
                        skip = true;
                    }
                }
                if (!skip)
                {
                    if (tokens[i].TypeMinor == MinorType.Variable)
                    {
                        tokens[i] = (tokens[i] as VariableToken).Value;
                    }
                    else if (tokens[i].TypeMinor == MinorType.ReservedVariable)
                    {
                        tokens[i] = (tokens[i] as ReservedVariableToken).Value;
                    }
                }
            }
        }

        public static void UpdateVariables(TokenList tokens, ScopeList scope)
        {
            // Matching needs an equal Lexeme and both tokens to be Variables. If several scope
            // entries share a lexeme, the last one in scope order wins. Only Value is assigned, so
            // the line keeps its own token objects.
            foreach (var token in tokens)
            {
                foreach (var variable in scope)
                {
                    if (token.Lexeme == variable.Lexeme && token.TypeMinor == MinorType.Variable && variable.TypeMinor == MinorType.Variable)
                    {
                        (token as VariableToken).Value = (variable as VariableToken).Value;
                    }
                }
            }
        }
        public static void UpdateVariablesAndInject(TokenList tokens, ScopeList scope)
        {
            // The update must run before substitution; otherwise tokens would be replaced by
            // whatever values they held before the scope was read.
            UpdateVariables(tokens, scope);
            PluginVariables(tokens);
        }

        /// <summary>
        /// Currently has no effect.
        /// </summary>
        /// <param name="tokens"></param>
        /// <param name="value"></param>
        /// <param name="indexes"></param>
        public static void UpdateVariable(TokenList tokens, int value, List<int> indexes)
        {
        }
    }
}
