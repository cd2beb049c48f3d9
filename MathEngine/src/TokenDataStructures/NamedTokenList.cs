/*
 * Holds named tokens in a list that rejects a second token with an equal key, and supports lookup,
 * replacement, removal and prefix search by key. Key equality follows the CaseSensitive flag of
 * one of the two tokens compared: Ordinal when the flag is set, OrdinalIgnoreCase otherwise.
 * TokenCloud layers a local scope list over a NamedTokenDictionary and searches and resolves keys
 * in the scope list first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using MathEngine.Tokens;
using MathEngine.Tokens.LiteralTokens;
using MathEngine.Tokens.ScopeTokens;
using MathEngine.Tokens.DictionaryTokens;

namespace MathEngine.TokenDataStructures
{
    [Serializable]
    public class NamedTokenList : List<NamedToken>
    {
        /// <summary>
        /// Hides List.Add rather than overriding it, so a call through a List&lt;NamedToken&gt;
        /// reference skips the duplicate check. The incoming token's CaseSensitive flag decides
        /// equality, so a case-insensitive "PI" is rejected when "pi" is already stored.
        /// </summary>
        public new bool Add(NamedToken namedToken)
        {
            foreach (var tkn in this)
            {
                if (IsEqual(namedToken, tkn))
                    return false;
            }
            base.Add(namedToken);
            return true;
        }

        /// <summary>
        /// Replaces the first token with an equal key in place, keeping its position, and otherwise
        /// appends.
        /// </summary>
        public void AddOrUpdate(NamedToken namedToken)
        {
            bool doesExist = false;
            for (int i = 0; i < Count; i++)
            {
                if (IsEqual(namedToken, this[i]))
                {
                    this[i] = namedToken;
                    doesExist = true;
                    break;
                }
            }
            if (!doesExist) base.Add(namedToken);
        }

        public bool Update(NamedToken namedToken)
        {
            // Here the stored item's CaseSensitive flag decides the match, not the incoming
            // token's.
            int index = FindIndex(item => IsEqual(item, namedToken));
            if (index < 0)
                return false;
            this[index] = namedToken;
            return true;
        }

        public bool Update(string key, NamedToken namedToken)
        {
            int index = FindIndex(item => IsEqual(item, key));
            if (index < 0)
                return false;
            this[index] = namedToken;
            return true;
        }

        /// <summary>
        /// The loop returns right after base.Remove, so the list is not enumerated again after it
        /// changes. Only the first matching token is removed.
        /// </summary>
        public bool Remove(string key)
        {
            foreach (var tkn in this)
            {
                if (IsEqual(tkn, key))
                {
                    base.Remove(tkn);
                    return true;
                }
            }
            return false;
        }

        public NamedTokenList Search(string key)
        {
            return PrefixSearch(key);
        }

        /// <summary>
        /// Keeps each token whose key starts with the given text, comparing character by character
        /// under that token's own case flag. An empty key matches every token. Results are gathered
        /// with this class's Add, so tokens with equal keys collapse to the first one found.
        /// </summary>
        public NamedTokenList PrefixSearch(string key)
        {
            int i = 0;
            var namedTokens = new NamedTokenList();
            char[] letters = key.ToCharArray();
            NamedToken namedToken = null;
            while (i < Count)
            {
                namedToken = this[i];
                bool isMatch = true;
                // Set the key chars
                char[] mapLetters = namedToken.Key.ToCharArray();
                for (int k = 0; k < letters.Length; k++)
                {
                    // A key shorter than the prefix cannot match. For prefix "sin", token "si"
                    // stops at k == 2 before indexing past its end.
                    if (k == mapLetters.Length || !IsEqual(letters[k], mapLetters[k], namedToken.CaseSensitive))
                    {
                        isMatch = false;
                        break;
                    }
                }
                if (isMatch)
                    namedTokens.Add(namedToken);
                i++;
    }
            return namedTokens;
        }

        public NamedToken Find(string key)
        {
            // Calls List.Find with a predicate, which returns the first match or null.
            return Find(item => IsEqual(item, key));
        }

        public NamedToken Find(NamedToken namedToken)
        {
            return Find(namedToken.Key);
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            foreach (var namedToken in this)
                sb.Append("[" + namedToken.Name + ":" + namedToken.Type.ToString() + "]");
            return sb.ToString();
        }

        /// <summary>
        /// Writes one line per token, choosing the detail by minor type first and only then
        /// checking for a Unit major type.
        /// </summary>
        public string ToStringContents()
        {
            StringBuilder sb = new StringBuilder();
            foreach (var token in this)
            {
                if (MinorType.FunctionNotation == token.TypeMinor)
                    sb.AppendLine(token.Key + " [" + token.Type.ToString() + "]");
                else if (MinorType.FunctionNotation == token.TypeMinor)
                {
                    var function = (FunctionDefinitionToken)token;
                    sb.AppendLine(token.Key + " = " + function.Expression + " [" + token.Type.ToString() + "]");
                }
                else if (MinorType.Variable == token.TypeMinor)
                {
                    var variable = (VariableToken)token;
                    sb.AppendLine(token.Key + " = " + variable.Value + " [" + token.Type.ToString() + "]");
                }
                // Check type is contant, not unit
                else if (MinorType.Constant == token.TypeMinor)
                {
                    // A constant whose payload is neither a Number nor a Qunit writes no line.
                    var constant = (ConstantToken)token;
                    if (SpecificType.Number == constant.Payload.Type)
                    {
                        var num = (NumberLiteralToken)constant.Payload;
                        sb.AppendLine(token.Key + " = " + num + " [" + token.Type.ToString() + "]");
                    }
                    else if (SpecificType.Qunit == constant.Payload.Type)
                    {
                        var qunit = (QunitLiteralToken)constant.Payload;
                        sb.AppendLine(token.Key + " = " + qunit + " [" + token.Type.ToString() + "]");
                    }
                }
                else if (MajorType.Unit == token.TypeMajor) 
                {
                    var unitToken = (UnitToken)token;
                    sb.AppendLine(token.Key + " = " + unitToken.Unit.Scale.ToString() + " [" + token.Type.ToString() + "]");
                }
                else
                    sb.AppendLine(token.Key + " [" + token.Type.ToString() + "] - defaulted");
            }
            return sb.ToString();
        }

        /// <summary>
        /// The comparison mode comes from x only, so argument order decides case sensitivity.
        /// </summary>
        protected bool IsEqual(NamedToken x, NamedToken y)
        {
            return string.Equals(x.Key, y.Key, SetCaseSensitivity(x));
        }

        protected bool IsEqual(NamedToken x, string y)
        {
            return string.Equals(x.Key, y, SetCaseSensitivity(x));
        }

        protected bool IsEqual(string x, string y, StringComparison option)
        {
            return string.Equals(x, y, option);
        }

        /// <summary>
        /// Used by PrefixSearch. Lowering with the invariant culture keeps the result independent
        /// of the current culture.
        /// </summary>
        protected bool IsEqual(char x, char y, bool caseSensitive)
        {
            if (caseSensitive)
                return x == y;
            return char.ToLowerInvariant(x) == char.ToLowerInvariant(y);
        }

        protected StringComparison SetCaseSensitivity(NamedToken namedToken)
        {
            if (namedToken.CaseSensitive)
                return StringComparison.Ordinal;
            else
                return StringComparison.OrdinalIgnoreCase;
        }
    }

    /// <summary>
    /// Combines a dictionary of tokens with a separate scope list that takes precedence over it.
    /// </summary>
    internal class TokenCloud
    {
        public NamedTokenDictionary Map = new NamedTokenDictionary();
        public NamedTokenList Scope = new NamedTokenList();

        public TokenCloud()
        {

        }

        public NamedTokenList Search(string key)
        {
            return SearchPrefix(key);
        }

        /// <summary>
        /// Scope matches come first. Dictionary matches are appended through NamedTokenList.Add, so
        /// a dictionary token whose key equals a scope token's key is dropped.
        /// </summary>
        public NamedTokenList SearchPrefix(string key)
        {
            // Look in scope first
            NamedTokenList nl = Scope.Search(key);
            foreach (var tkn in Map.Search(key))
                nl.Add(tkn);
            return nl;
        }

        /// <summary>
        /// Both stores are queried every time. The scope token wins when present; otherwise the
        /// dictionary result is returned, which may be null.
        /// </summary>
        public NamedToken Find(string key)
        {
            var inScope = Scope.Find(key);
            var inMap = Map.Find(key);
            if (inScope == null)
                return inMap;
            return inScope;
        }
    }
}
