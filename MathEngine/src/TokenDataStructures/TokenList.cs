/*
 * Holds lexed tokens together with where each came from in the source text, plus a scope list of
 * named variables. TokenList keeps three parallel lists that share one index: the tokens
 * themselves, TokenStartPositions and TokenLengths. Every add and removal that goes through
 * Add(token, start, length) or RemoveMe touches all three at once. The Add overloads that take no
 * position place a new token right after the previous one, using EndOfLastToken. ScopeList parses
 * simple assignment text such as "x=10" into a numeric VariableToken and can later replace a
 * variable's value by name, and TokenStack adds debug printing on top of a stack.
 */
using MathEngine.DataTypes;
using System;
using System.Collections.Generic;
using MathEngine.Tokens;
using MathEngine.Tokens.LiteralTokens;
using MathEngine.Tokens.ScopeTokens;

namespace MathEngine.TokenDataStructures
{
    /// <summary>
    /// Named tokens searched by lexeme; variables are stored as VariableToken entries holding a
    /// NumberLiteralToken.
    /// </summary>
    [Serializable]
    public class ScopeList : NamedTokenList
    {
        /// <summary>
        /// Stops at the first entry whose Lexeme matches exactly and case-sensitively. It returns
        /// true after replacing the Value if that entry is a VariableToken, and false if it is some
        /// other NamedToken, without looking at later entries. It also returns false when no lexeme
        /// matches, for example on an empty list.
        /// </summary>
        public bool UpdateVariable(string variableName, LiteralToken value)
        {
            foreach (NamedToken item in this)
            {
                if (item.Lexeme == variableName)
                {
                    var variable = item as VariableToken;
                    if (variable == null)
                        return false;
                    variable.Value = value;
                    return true;
                }
            }
            return false;
        }

        public bool UpdateVariable(string variableName, double value)
        {
            // The cast makes the call bind to the LiteralToken overload, so the number is wrapped
            // in a NumberLiteralToken and the same first-match rule applies.
            return UpdateVariable(variableName, (LiteralToken)new NumberLiteralToken(value));
        }

        public void AddVariable_Number(string variableName, string result)
        {
            // double.Parse uses the current culture and throws on text that is not a number, such
            // as "ten"; nothing is added then.
            var xtoken = new NumberLiteralToken(new Number(double.Parse(result)));

            // Duplicate names are not checked, so a second add appends another entry, and
            // UpdateVariable only ever reaches the first one.
            this.Add(new VariableToken(variableName, "", xtoken, SpecificType.Number));
        }

        public void AddVariable_Number_From_Expression(string variable_asssignment_expression)
        {
            string variableName;
            string value;
            // The regex alternatives are "=", " is " and " was " with their surrounding spaces,
            // and ": ". For "x is 10" the split gives "x" and "10"; a word such as "this" does not
            // split because the spaces are required.
            var splitSeperators = @"\=| is | was |: ";
            var splits = System.Text.RegularExpressions.Regex.Split(variable_asssignment_expression, splitSeperators);
            // Exactly two parts means one separator matched once; "a=b=c" gives three parts and
            // falls through to the arrow form.
            if (splits.Length == 2)
            {
                // x = 10, where variableName = x and equation = 10
                variableName = splits[0];
                value = splits[1];
            }
            else
            {
                // 10 -> x, where variableName = x and equation = 10
                splitSeperators = @"->";
                // The arrow form puts the value first: "10->x" splits into "10" and "x". If the
                // text has no "->" either, the split has one element and reading splits[1] throws
                // IndexOutOfRangeException.
                splits = System.Text.RegularExpressions.Regex.Split(variable_asssignment_expression, splitSeperators);

                variableName = splits[1];
                value = splits[0];
            }

            // Name and value are passed on as split, without trimming, so "x = 10" yields the name
            // "x " and the value " 10".
            AddVariable_Number(variableName, value);
        }

    }

    /// <summary>
    /// Adding through List&lt;Token&gt;.Add(Token) directly stores a token without a position,
    /// leaving the position lists shorter than the token list; CloneExceptUnknownTokens adds this
    /// way.
    /// </summary>
    [Serializable]
    public class TokenList : List<Token>
    {
        /// <summary>
        /// Start offset of token i in the original string; index i matches this[i] and
        /// TokenLengths[i].
        /// </summary>
        public List<int> TokenStartPositions = new List<int>();

        ///<summary>
        /// TokenLengths are usually unnceccesary, but when the length of the token is longer than the length of the token in the original string, they are necessary.
        ///<para> (e.g.[100]%[of] is parsed into two tokens, "100" and "% of", where [% of] is length 4 in the original string, but will have length 5 in the token)</para>
        ///</summary>
        public List<int> TokenLengths = new List<int>();

        public List<string> Errors = new List<string>();
        public ProcessType LastProcessing;
        public bool HasTotal = false, HasSubtotal = false, HasCount = false, HasSubcount = false, HasAverage = false;
        public int OriginalLength;

        ///<summary>
        /// The value of the last computation. An ans token is refered to as an "ans".
        /// </summary>
        public NamedToken AnsToken = null; //(e.g. [Total: 100.]+[Total: 0.]+[50]=[ans:]=[150.])

        /// <summary>
        /// Add a token to a TokenList by specifying the location of the token's first letter and the length of the token.
        /// </summary>
        public void Add(Token token, int startPos)
        {
            // Length defaults to the lexeme's length; use the three-argument overload when the
            // span in the source differs, as described for TokenLengths.
            this.Add(token, startPos, token.Lexeme.Length);
        }

        /// <summary>
        /// Add a token to a TokenList by specifying the location of the token's first letter and the length of the token.
        /// </summary>
        /// <param name="token"></param>
        /// <param name="startPos"></param>
        /// <param name="length"></param>
        public void Add(Token token, int startPos, int length)
        {
            // All three lists grow together so that index i refers to the same token in each.
            base.Add(token);
            TokenStartPositions.Add(startPos);
            TokenLengths.Add(length);
        }

        /// <summary>
        /// Add a token to a TokenList by specifying the lexeme, type, minor type, major type, and position within the original processed string.
        /// </summary>
        /// <param name="lexeme"></param>
        /// <param name="type"></param>
        /// <param name="minor"></param>
        /// <param name="major"></param>
        /// <param name="startPos"></param>
        public void Add(string lexeme, SpecificType type, MinorType minor, MajorType major, int startPos)
        {
            // Builds a plain Token whose recorded length comes from lexeme.Length.
            this.Add(new Token(lexeme, type, minor, major), startPos);
        }

        public void Add(string lexeme, Number value)
        {
            // The literal overloads take no position and place the token directly after the
            // previous one, so a run of such adds forms one contiguous span.
            this.Add(new NumberLiteralToken(lexeme, value), EndOfLastToken());
        }

        public void Add(string lexeme, Vector2D value)
        {
            this.Add(new Vector2DLiteralToken(lexeme, value), EndOfLastToken());
        }

        public void Add(string lexeme, Vector3D value)
        {
            this.Add(new Vector3DLiteralToken(lexeme, value), EndOfLastToken());
        }

        /// <summary>
        /// Returns start plus length of the last recorded token, so a last token starting at 4 with
        /// length 3 gives 7; it returns 0 when no positions have been recorded.
        /// </summary>
        private int EndOfLastToken()
        {
            int last = TokenStartPositions.Count - 1;
            return last >= 0 ? TokenStartPositions[last] + TokenLengths[last] : 0;
        }

        public void RemoveMe(int index)
        {
            // Removes the same index from all three lists to keep them aligned; an index past the
            // end of any list throws ArgumentOutOfRangeException.
            this.RemoveAt(index);
            TokenStartPositions.RemoveAt(index);
            TokenLengths.RemoveAt(index);
        }

        public void RemoveUnknownTokens()
        {
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].Type == SpecificType.Unknown)
                {
                    this.RemoveMe(i);
                    // Steps back because removal shifts the next token into slot i. Without this,
                    // two adjacent Unknown tokens at 2 and 3 would leave the second one in place.
                    i--;
                }
            }
        }

        public void RemoveWhitespaceTokens()
        {
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].Type == SpecificType.Whitespace)
                {
                    this.RemoveMe(i);
                    // Same step-back as in RemoveUnknownTokens, for the same reason.
                    i--;
                }
            }
        }

        /// <summary>
        /// Bounds-checked access: returns null instead of throwing for any index outside
        /// 0..Count-1.
        /// </summary>
        public Token At(int index)
        {
            if (index >= 0 && index < this.Count)
            {
                return this[index];
            }
            return null;
        }

        public Token Prev(int index)
        {
            // Returns null for index 0 and for negative indexes.
            if (index > 0)
            {
                return this[index - 1];
            }
            return null;
        }

        public Token Next(int index)
        {
            // Returns null when index is the last token or beyond.
            if (index + 1 < this.Count)
            {
                return this[index + 1];
            }
            return null;
        }

        public Token LastToken()
        {
            // Returns null on an empty list.
            if (this.Count > 0)
                return this[this.Count - 1];

            return null;
        }

        public Token LastKnownToken()
        {
            // Nearest token from the end that is not Unknown; LastNonWhitespaceToken does the same
            // for Whitespace.
            return LastTokenNotOfType(SpecificType.Unknown);
        }

        public Token LastNonWhitespaceToken()
        {
            return LastTokenNotOfType(SpecificType.Whitespace);
        }

        /// <summary>
        /// Scans backwards and returns the match nearest the end, or null when none matches or the
        /// list is empty. The other Last* lookups use the same backward scan.
        /// </summary>
        public Token LastTokenOfType(SpecificType type)
        {
            Token token = null;
            for (int i = this.Count - 1; i >= 0; i--)
            {
                if (this[i].Type == type)
                {
                    token = this[i];
                    break;
                }
            }

            return token;
        }

        public Token LastTokenNotOfType(SpecificType type)
        {
            Token token = null;
            for (int i = this.Count - 1; i >= 0; i--)
            {
                if (this[i].Type != type)
                {
                    token = this[i];
                    break;
                }
            }

            return token;
        }

        /// <summary>
        /// Skips tokens of either type; given Whitespace and Unknown, it returns the last token
        /// that is neither.
        /// </summary>
        public Token LastTokenNotOfTypes(SpecificType type, SpecificType type2)
        {
            Token token = null;
            for (int i = this.Count - 1; i >= 0; i--)
            {
                if (this[i].Type != type && this[i].Type != type2)
                {
                    token = this[i];
                    break;
                }
            }

            return token;
        }

        /// <summary>
        /// The index-returning lookups give null rather than -1 when nothing qualifies.
        /// </summary>
        public int? LastKnownTokenIndex()
        {
            return LastTokenIndexNotOfType(SpecificType.Unknown);
        }

        public int? LastTokenIndexOfType(SpecificType type)
        {
            int? tokensindex = null;
            for (int i = this.Count - 1; i >= 0; i--)
            {
                if (this[i].Type == type)
                {
                    tokensindex = i;
                    break;
                }
            }

            return tokensindex;
        }

        public int? LastTokenIndexNotOfType(SpecificType type)
        {
            int? tokensindex = null;
            for (int i = this.Count - 1; i >= 0; i--)
            {
                if (this[i].Type != type)
                {
                    tokensindex = i;
                    break;
                }
            }

            return tokensindex;
        }

        /// <summary>
        /// True when any one of total, subtotal, count and average is used. Subcount sets HasCount
        /// when lexed, so HasSubcount is not part of this check.
        /// </summary>
        public bool HasReservedVariable()
        {
            return HasTotal || HasSubtotal || HasCount || HasAverage;
        }

        public string ToStringTokenTypes()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            // Debug text: one bracketed type per token followed by the count, so two tokens whose
            // types print as A and B give "[A][B] <2>".
            foreach (Token token in this)
            {
                sb.Append("[" + token.Type.ToString() + "]");
            }
            sb.Append(" <" + Count.ToString() + ">");

            return sb.ToString();
        }

        public string ToStringMinorTokenTypes()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            foreach (Token token in this)
            {
                sb.Append("[" + token.TypeMinor.ToString() + "]");
            }
            sb.Append(" <" + Count.ToString() + ">");

            return sb.ToString();
        }

        public string ToStringMajorTokenTypes()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            foreach (Token token in this)
            {
                sb.Append("[" + token.TypeMajor.ToString() + "]");
            }
            sb.Append(" <" + Count.ToString() + ">");

            return sb.ToString();
        }

        public override string ToString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            foreach (Token token in this)
            {
                // Lists lexemes: tokens "1", "+" and "2" give "[1][+][2], count:3".
                sb.Append("[" + token.Lexeme + "]");
            }
            sb.Append(", count:" + Count.ToString());

            return sb.ToString();
        }

        public TokenList DeepClone()
        {
            // Delegates to ObjectExtensions.DeepClone and casts the result back to TokenList.
            return (TokenList)ObjectExtensions.DeepClone(this);
        }

        public TokenList CloneExceptUnknownTokens()
        {
            TokenList newtokens = new TokenList();
            foreach (Token token in this)
            {
                if (token.Type != SpecificType.Unknown)
                {
                    // Copies only the token objects, through List<Token>.Add via CloneAsToken. The
                    // clone gets no positions, lengths, flags, errors or AnsToken.
                    newtokens.Add(token.CloneAsToken());
                }
            }
            return newtokens;
        }

        public TokenList CloneThenRemoveIgnoredToken()
        {
            // Removal runs on the clone through RemoveMe, so its positions stay aligned and the
            // removal is not applied to this list.
            var newtokens = this.DeepClone();
            newtokens.RemoveUnknownTokens();
            return newtokens;
        }

        public TokenList CloneSettingsOnly()
        {
            // Gives an empty token list carrying the flags, LastProcessing and fresh copies of the
            // position and length lists. Errors, AnsToken and OriginalLength keep their defaults,
            // and the position lists hold entries even though no tokens do.
            return new TokenList()
            {
                LastProcessing = this.LastProcessing,
                HasTotal = this.HasTotal,
                HasSubtotal = this.HasSubtotal,
                HasCount = this.HasCount,
                HasSubcount = this.HasSubcount,
                HasAverage = this.HasAverage,
                TokenStartPositions = new List<int>(this.TokenStartPositions),
                TokenLengths = new List<int>(this.TokenLengths),
            };
        }
    }

    /// <summary>
    /// Stack enumeration runs from top to bottom, so both strings list the most recently pushed
    /// token first.
    /// </summary>
    internal class TokenStack : Stack<Token>
    {
        public string ToStringTokenTypes()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            foreach (Token token in this)
            {
                sb.Append("[" + token.Type.ToString() + "]");
            }
            sb.Append(" <" + Count.ToString() + ">");

            return sb.ToString();
        }

        public override string ToString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            foreach (Token token in this)
            {
                sb.Append("[" + token.Lexeme + "]");
            }
            sb.Append(", count:" + Count.ToString());

            return sb.ToString();
        }
    }
}
