/*
 * Turns an expression's characters into a TokenList in one left-to-right pass. A fixed chain of
 * matchers shares the position index by ref, and each one either consumes characters and appends a
 * token with its start position or leaves the index unchanged. Dictionary and scope names are
 * tried only when no earlier matcher moved in that pass, followed by the "//" comment check and a
 * one-character Unknown token. After the scan, tokens ahead of an assignment are folded into one
 * Name, a comment swallows every later token, differing bracket counts become errors, and a
 * leading binary operator picks up the scoped ans value.
 */
using System.Linq;
using MathEngine.DataTypes;
using MathEngine.Functions;
using MathEngine.Tools;
using MathEngine.TokenDataStructures;
using MathEngine.Tokens;
using MathEngine.Tokens.DictionaryTokens;
using MathEngine.Tokens.LiteralTokens;
using MathEngine.UnitModule;

namespace MathEngine.Eval
{
	public class Lex1
	{
		/// <summary>
		/// Process-wide switch read by MatchKeySymbols: when true '^' becomes an XOR token,
		/// otherwise exponentiation, and the setting affects every later lex call.
		/// </summary>
		public static bool CaretSymbolIsXor;


		/// <summary>
		/// Lexes the string's characters as given; unlike the char-array overload, they are not run
		/// through the Trim extension first.
		/// </summary>
		public static TokenList Do(string elements, NamedTokenDictionary dictionary, ScopeList scope = null)
		{
			return DoLex(elements.ToCharArray(), dictionary, scope);
		}

		public static TokenList Do(char[] elements, NamedTokenDictionary dictionary, ScopeList scope = null)
		{
			elements = elements.Trim();

			return DoLex(elements, dictionary, scope);
		}

		private static TokenList DoLex(char[] elements, NamedTokenDictionary dictionary, ScopeList scope = null)
		{
			TokenList tokens = new TokenList();

			int ip = 0;
			int openBrackets = 0;
			int closedBrackets = 0;

			while (ip < elements.Length)
			{
				// tempIp records where this pass began; if it is unchanged after the fixed
				// matchers, none of them consumed anything and the name, comment and unknown
				// fallbacks run.
				int tempIp = ip;

				// Only a plain space becomes a Whitespace token here; other whitespace is consumed
				// only inside a number run by MatchNumber.
				if (elements[ip] == ' ') tokens.Add(TokenFactory.WhitespaceToken, ip++);
				// Each matcher reads elements[ip] without a bounds check, so the loop has to stop
				// as soon as any step reaches the end.
				if (ip == elements.Length) break;

				// Base-prefixed literals go first so that "0x1F" is read as one hexadecimal number
				// and not as 0 followed by other tokens.
				MatchNumberWithSpecifiedBase(elements, tokens, ref ip);
				if (ip == elements.Length) break;

				// The comma flag comes from the brackets counted so far: at top level "1,000"
				// stays one number, while inside "max(1,2)" the comma is left for MatchKeySymbols
				// as a delimiter.
				MatchNumber(elements, tokens, ref ip, openBrackets == closedBrackets);
				if (ip == elements.Length) break;

				MatchNumberSuperscript(elements, tokens, ref ip);
				if (ip == elements.Length) break;

				MatchVector(elements, tokens, ref ip);
				if (ip == elements.Length) break;

				MatchBool(elements, tokens, ref ip);
				if (ip == elements.Length) break;

				// Brackets seen here update the running counts used by MatchNumber in later passes
				// and by the error checks after the loop.
				MatchKeySymbols(elements, tokens, ref ip, ref openBrackets, ref closedBrackets);
				if (ip == elements.Length) break;

				MatchKeySymbols_Ambiguous(elements, tokens, ref ip);
				if (ip == elements.Length) break;

				if (tempIp == ip)
				{
					// With a scope, names are looked up in both the scope and the dictionary, and
					// the longer match wins.
					if (scope == null) MatchName(elements, tokens, ref ip, dictionary);
					else MatchName(elements, tokens, ref ip, dictionary, scope);
					if (ip == elements.Length) break;

					// MatchKeySymbols_Ambiguous never consumes a '/' that is followed by '/', so
					// such a pair reaches this point and opens a comment.
					if (elements[ip] == '/' && ip < elements.Length - 1 && elements[ip + 1] == '/')
					{
						tokens.Add(TokenFactory.CommentToken("//"), ip);
						ip += 2;
					}

					if (tempIp == ip)
					{
						// Nothing matched, so exactly one character becomes an Unknown token,
						// which guarantees the loop advances.
						tokens.Add(TokenFactory.UnknownToken(elements[ip].ToString()), ip);
						ip++;
					}
				}
			}

			// Folds everything left of an assignment into one Name token at index 0, stopping
			// early at whitespace or another assignment; only assignments that are neither first
			// nor last are considered. For Unknown "a", Unknown "b", ":", 3, the pass at i = 2
			// appends "b" to "a", removes it, sees ":" at index 1 and stops, leaving Name "ab",
			// ":", 3.
			for (int i = 1; i < tokens.Count - 1; i++)
			{
				if (tokens[i].Type == SpecificType.Equal_Assignment)
				{
					string leftString = tokens[0].Lexeme;

					for (int j = 1; j < i; j++)
					{
						leftString += tokens[1].Lexeme;
						// Tokens, start positions and lengths are parallel lists, so each removal
						// is made at the same index in all three.
						tokens.RemoveAt(1);
						tokens.TokenStartPositions.RemoveAt(1);
						tokens.TokenLengths.RemoveAt(1);
						if (tokens[1].Type == SpecificType.Whitespace || tokens[1].Type == SpecificType.Equal_Assignment)
							break;
					}

					tokens[0] = new Token(leftString, SpecificType.Name, MinorType.Other, MajorType.Other);
					// The start position of index 0 is kept; only its length is set to the merged
					// lexeme's length.
					tokens.TokenLengths[0] = leftString.Length;
				}
			}

			// A comment token takes in the lexemes of every token after it, so the rest of the
			// input becomes one Comment token and nothing after "//" is evaluated.
			for (int i = 0; i < tokens.Count; i++)
			{
				if (tokens[i].Type == SpecificType.Comment)
				{
					string commentStr = tokens[i].Lexeme;
					while (i + 1 < tokens.Count)
					{
						commentStr += tokens[i + 1].Lexeme;
						tokens.RemoveAt(i + 1);
						tokens.TokenStartPositions.RemoveAt(i + 1);
						tokens.TokenLengths.RemoveAt(i + 1);
					}

					tokens[i] = new Token(commentStr, SpecificType.Comment, MinorType.Other, MajorType.Comment);
					tokens.TokenLengths[i] = commentStr.Length;
				}
			}

			// Only the totals are compared; the order in which brackets appear is not checked
			// here.
			if (openBrackets > closedBrackets)
				tokens.Errors.Add("Unclosed bracket.");

			if (closedBrackets > openBrackets)
				tokens.Errors.Add("Bracket mismatch.");


			// An expression starting with a binary operator, such as "+2", gets the scoped "ans"
			// value attached as its left operand; an empty list is left as it is.
			if (scope != null && tokens.Count > 0 && tokens[0].TypeMinor == MinorType.BinaryOperator)
			{
				tokens.AnsToken = scope.Find("ans");
			}

			return tokens;
		}

		/// <summary>
		/// Reads a decimal number from a character that SymbolTool.IsNumber accepts, taking digits,
		/// '.', top-level commas, and spaces that sit directly before a digit. Spaces are left out
		/// of the lexeme but counted in the token length, so "1 000" yields lexeme "1000" with
		/// length 5. Commas stay in the string that is converted to Number.
		/// </summary>
		private static void MatchNumber(char[] elements, TokenList tokens, ref int index, bool outsideParenthesis)
		{
			if (SymbolTool.IsNumber(elements[index]))
			{
				string tokenString = "";

				int startPosition = index;
				int moved = 0;

				while (index < elements.Length && (char.IsDigit(elements[index]) || elements[index] == '.' ||
				        char.IsWhiteSpace(elements[index]) || (elements[index] == ',' && outsideParenthesis)))
				{
					if (!char.IsWhiteSpace(elements[index]))
					{
						tokenString += elements[index].ToString();
					}
					else
					{
						// A space ends the number unless a digit follows, so in "2 +3" the space
						// is left for the main loop to emit as whitespace.
						if (index != elements.Length - 1 && !char.IsDigit(elements[index + 1]))
							break;

						moved++;
					}

					index++;
				}

				// A run consisting only of '.' yields no token.
				if (tokenString != ".")
				{
					tokens.Add(new NumberLiteralToken(tokenString, (Number)tokenString), startPosition, tokenString.Length + moved);
				}
			}
		}

		/// <summary>
		/// Collects consecutive superscript digits: the lexeme keeps the superscript characters,
		/// while the value string holds the plain digits from IfSuperscriptReturnValue, and the
		/// token is marked LinePlacement.Super.
		/// </summary>
		private static void MatchNumberSuperscript(char[] elements, TokenList tokens, ref int index)
		{
			if (SymbolTool.IsNumberSuperscript(elements[index]))
			{
				int startPosition = index;
				int value;

				string tokenString = "";
				string tokenValue = "";

				while (index < elements.Length)
				{
					value = SymbolTool.IfSuperscriptReturnValue(elements[index]);


					if (value == -1)
						break;

					tokenString += elements[index].ToString();
					tokenValue += value.ToString();
					index++;
				}

				NumberLiteralToken token = new NumberLiteralToken(tokenString, (Number)tokenValue) { LinePlacement = LinePlacement.Super };

				tokens.Add(token, startPosition, tokenString.Length);
			}
		}

		/// <summary>
		/// Reads "&lt;x,y&gt;" or "&lt;x,y,z&gt;" into a 2D or 3D vector literal, scanning from
		/// '&lt;' up to the first '&gt;' and counting commas; only one or two commas produce a
		/// token.
		/// </summary>
		private static void MatchVector(char[] elements, TokenList tokens, ref int index)
		{
			int startPosition = index;
			// A '<' followed by '<' or '=' is not a vector start and is left untouched.
			if (elements[index] != '<' || (index + 1 < elements.Count() &&
			                               (elements[index + 1] == '<' || elements[index + 1] == '=')))
				return;

			int commas = 0;
			bool closeParanthessFound = false;
			var valuesString = new System.Text.StringBuilder();
			valuesString.Append('<');
			// The loop stops on the first '>' or at the last character, leaving index on '>' when
			// one is found.
			while (index < elements.Length - 1 && !closeParanthessFound)
			{
				index++;
				valuesString.Append(elements[index]);
				if (elements[index] == ',')
					commas++;
				if (elements[index] == '>')
					closeParanthessFound = true;
			}

			// Without a comma or a closing '>' this is not a vector, so the index is rewound and
			// '<' is left for later matchers.
			if (commas == 0 || !closeParanthessFound)
			{
				index = startPosition;
				return;
			}

			string tokenString = valuesString.ToString();

			// Splitting "<1.5,2>" on '<', ',' and '>' gives "", "1.5", "2", "", so the components
			// start at index 1.
			string[] valuesArr = System.Text.RegularExpressions.Regex.Split(tokenString, "<|,|>");



			// A component that double.TryParse rejects throws instead of rewinding, so "<a,b>"
			// aborts the whole lex.
			if (closeParanthessFound && commas == 1)
			{
				bool isX = double.TryParse(valuesArr[1], out var x);
				bool isY = double.TryParse(valuesArr[2], out var y);



				if (isX && isY)
				{
					var temp = new Vector2D(x, y);
					var token = new Vector2DLiteralToken(tokenString, temp);
					tokens.Add(token, startPosition);
					// Steps past the closing '>'; the token is added without an explicit length.
					index++;
				}
				else
				{
					throw new System.Exception("Invalid 2D vector.");
				}
			}
			else if (closeParanthessFound && commas == 2)
			{
				bool isX = double.TryParse(valuesArr[1], out var x);
				bool isY = double.TryParse(valuesArr[2], out var y);
				bool isZ = double.TryParse(valuesArr[3], out var z);


				if (isX && isY && isZ)
				{
					var temp = new Vector3D(x, y, z);
					var token = new Vector3DLiteralToken(tokenString, temp);
					tokens.Add(token, startPosition);
					index++;
				}
				else
				{
					throw new System.Exception("Invalid 3D vector.");
				}
			}
		}

		/// <summary>
		/// Matches true or false in any mix of upper and lower case, or the symbols ⊤ and ⊥. The
		/// character after the word is not examined, so "trueX" yields true followed by whatever X
		/// lexes as.
		/// </summary>
		private static void MatchBool(char[] elements, TokenList tokens, ref int index)
		{
			// Length - index > 3 means at least four characters remain, enough to read "true"
			// without going past the array.
			if (elements.Length - index > 3)
			{
				if (elements[index] == 't' || elements[index] == 'T')
					if (elements[index + 1] == 'r' || elements[index + 1] == 'R')
						if (elements[index + 2] == 'u' || elements[index + 2] == 'U')
							if (elements[index + 3] == 'e' || elements[index + 3] == 'E')
							{
								tokens.Add(new BoolLiteralToken(true), index);
								index += 4;
								return;
							}
			}

			if (elements.Length - index > 4)
			{
				if (elements[index] == 'f' || elements[index] == 'F')
					if (elements[index + 1] == 'a' || elements[index + 1] == 'A')
						if (elements[index + 2] == 'l' || elements[index + 2] == 'L')
							if (elements[index + 3] == 's' || elements[index + 3] == 'S')
								if (elements[index + 4] == 'e' || elements[index + 4] == 'E')
								{
									tokens.Add(new BoolLiteralToken(false), index);
									index += 5;
									return;
								}
			}

			if (elements[index] == '⊤')
			{
				tokens.Add(new BoolLiteralToken(true), index);
				index++;
				return;
			}

			if (elements[index] == '⊥')
			{
				tokens.Add(new BoolLiteralToken(false), index);
				index++;
			}
		}

		/// <summary>
		/// Only a '0' with at least two more characters after it is checked for a 0b, 0o or 0x
		/// prefix; each sub-matcher returns without moving when its prefix letter is absent, which
		/// gives the next one its turn.
		/// </summary>
		private static void MatchNumberWithSpecifiedBase(char[] elements, TokenList tokens, ref int index)
		{
			int startPosition = index;
			if (elements[index] == '0' && index + 2 < elements.Length)
			{
				MatchBinNumber(elements, tokens, ref index);
				if (startPosition != index) return;

				MatchOctNumber(elements, tokens, ref index);
				if (startPosition != index) return;

				MatchHexNumber(elements, tokens, ref index);
			}
		}

		/// <summary>
		/// Consumes "0b" and the following 0/1 digits; "0b101" converts through BinToDec to 5 and
		/// is tagged with BaseType 2. The prefix letters in all three base matchers are lowercase
		/// only.
		/// </summary>
		private static void MatchBinNumber(char[] elements, TokenList tokens, ref int index)
		{
			if (elements[index + 1] != 'b')
				return;

			string tokenString = "";
			int startPosition = index;
			index += 2;

			while (index < elements.Length && (elements[index] == '0' || elements[index] == '1'))
			{
				tokenString += elements[index].ToString();
				index++;
			}

			var number = (Number)ConvertNumberBase.BinToDec(tokenString);
			number.BaseType = 2;
			tokens.Add(new NumberLiteralToken(number), startPosition);
		}

		/// <summary>
		/// Same steps as the binary case, with digits 0 to 7 and BaseType 8.
		/// </summary>
		private static void MatchOctNumber(char[] elements, TokenList tokens, ref int index)
		{
			if (elements[index + 1] != 'o')
				return;

			string tokenString = "";
			int startPosition = index;
			index += 2;

			while (index < elements.Length && (elements[index] == '0' || elements[index] == '1' || elements[index] == '2' ||
			                                  elements[index] == '3' || elements[index] == '4' || elements[index] == '5' ||
			                                  elements[index] == '6' || elements[index] == '7'))
			{
				tokenString += elements[index].ToString();
				index++;
			}

			var number = (Number)ConvertNumberBase.OctToDec(tokenString);
			number.BaseType = 8;
			tokens.Add(new NumberLiteralToken(number), startPosition);
		}

		/// <summary>
		/// Accepts 0-9 and a-f in either case after "0x", tagging the result with BaseType 16.
		/// </summary>
		private static void MatchHexNumber(char[] elements, TokenList tokens, ref int index)
		{
			if (elements[index + 1] != 'x')
				return;

			string tokenString = "";
			int startPosition = index;
			index += 2;

			while (index < elements.Length && (elements[index] == '0' || elements[index] == '1' || elements[index] == '2' ||
			                                  elements[index] == '3' || elements[index] == '4' || elements[index] == '5' ||
			                                  elements[index] == '6' || elements[index] == '7' || elements[index] == '8' ||
			                                  elements[index] == '9' || elements[index] == 'a' || elements[index] == 'A' ||
			                                  elements[index] == 'b' || elements[index] == 'B' || elements[index] == 'c' ||
			                                  elements[index] == 'C' || elements[index] == 'd' || elements[index] == 'D' ||
			                                  elements[index] == 'e' || elements[index] == 'E' || elements[index] == 'f' ||
			                                  elements[index] == 'F'))
			{
				tokenString += elements[index].ToString();
				index++;
			}

			var number = (Number)ConvertNumberBase.HexToDec(tokenString);
			number.BaseType = 16;
			tokens.Add(new NumberLiteralToken(number), startPosition);
		}

		/// <summary>
		/// Single-character operators are appended inside the switch, while brackets, ',' and ';'
		/// only set the three type variables and are appended after it. A '(' or '[' increments
		/// openBrackets and a ')' or ']' increments closedBrackets, which are counters owned by
		/// DoLex.
		/// </summary>
		private static void MatchKeySymbols(char[] elements, TokenList tokens, ref int index, ref int openBrackets,
			ref int closedBrackets)
		{
			MajorType parenthesesMT = MajorType.None;
			MinorType parenthesesmT = MinorType.None;
			SpecificType parenthesesST = SpecificType.None;

			char tokenValue = elements[index];

			// pos detects whether the switch appended a token, which is the signal to advance past
			// an operator character.
			int pos = tokens.Count;

			switch (tokenValue)
			{
				case '+':
					tokens.Add(TokenFactory.AdditionOperatorToken, index);
					break;

				case '-':
				// An em dash lexes the same as '-'.
				case '—':
					tokens.Add(TokenFactory.NegativeSignToken, index);
					break;
				case '⁻':
					tokens.Add(TokenFactory.NegativeSignSuperscriptToken, index);
					break;

				case '*':
				case '×':
				case '•':
				case '∗':
				case '⋅':
					tokens.Add(TokenFactory.MultiplicationToken, index);
					break;

				case '÷':
					tokens.Add(TokenFactory.DivisionToken, index);
					break;

				case '^':
					if (CaretSymbolIsXor)
					{
						tokens.Add(TokenFactory.XorToken, index);
					}
					else
					{
						tokens.Add(TokenFactory.ExponentiationToken, index);
					}
					break;
				case '%':
					tokens.Add(TokenFactory.PercentSignToken, index);
					break;

				case '(':
				case '[':
					parenthesesMT = MajorType.Structure;
					parenthesesmT = MinorType.Bracket;
					parenthesesST = SpecificType.OpenParenthesis;
					openBrackets++;
					break;

				case ')':
				case ']':
					parenthesesMT = MajorType.Structure;
					parenthesesmT = MinorType.Bracket;
					parenthesesST = SpecificType.ClosedParenthesis;
					closedBrackets++;
					break;

				// ';' is typed as a Comma delimiter just like ','; a comma reaches here only when
				// MatchNumber did not take it as part of a top-level number.
				case ',':
				case ';':
					parenthesesMT = MajorType.Structure;
					parenthesesmT = MinorType.Delimiter;
					parenthesesST = SpecificType.Comma;
					break;

				case '$':
					tokens.Add(TokenFactory.CurrencyUnitToken("$", 1, QuantityTool.MoneyQuantity, SpecificType.MoneyUnit), index);
					break;
			}

			if (pos != tokens.Count)
			{
				index++;
			}

			if (parenthesesmT == 0)
				return;

			// Both bracket shapes share the OpenParenthesis and ClosedParenthesis types, while the
			// lexeme keeps the actual character.
			tokens.Add(tokenValue.ToString(), parenthesesST, parenthesesmT, parenthesesMT, index);
			index++;
		}

		/// <summary>
		/// Handles characters whose meaning depends on context: ':' as assignment or division, '/'
		/// versus a "//" comment, '!' versus "!=", and 'e' or 'E' as a scientific-notation
		/// exponent.
		/// </summary>
		private static void MatchKeySymbols_Ambiguous(char[] elements, TokenList tokens, ref int index)
		{
			char ambiguousSymbol = elements[index];
			Token lastPushedToken;

			switch (ambiguousSymbol)
			{
				// ':' is treated as assignment after an unknown run, such as an undefined name,
				// and as division otherwise, including when no token exists yet.
				case ':':

					//if last token has unknown type, or erroroneous first token, assignment operator is chosen. Otherwise, division operator is used.
					if (tokens.Count > 0 && (tokens[tokens.Count - 1].Type == SpecificType.Unknown || tokens[0].Type == SpecificType.Unknown))
						tokens.Add(new Token(":", SpecificType.Equal_Assignment, MinorType.Other, MajorType.Other), index);
					else
						tokens.Add(new FunctionToken(":", MinorType.BinaryOperator, SpecificType.DivideFunct, new MathEngine.Functions.Divide(), FunctSyntax.Infix, false), index);

					index++;
					break;

				// A final '/' is not consumed here and falls through to the fallbacks in DoLex.
				case '/':

					if (index < elements.Length - 1 && elements[index + 1] != '/')
					{
						tokens.Add(TokenFactory.DivisionToken, index);
						index++;
					}

					break;

				// When '=' follows, the '!' is left untouched for the name lookup and fallbacks.
				case '!':

					if (index == elements.Length - 1 || (index < elements.Length - 1 && elements[index + 1] != '='))
					{
						tokens.Add(TokenFactory.FactorialToken, index);
						index++;
					}

					break;

		// After a number, "2e-3" yields Number 2, a ScientificNotationExponent 'e' and a
		// NegativeSign, and then Number 3 on the next pass, because digits after the sign are left
		// for MatchNumber.
		case 'E':
				case 'e':

					lastPushedToken = tokens.LastKnownToken();


					if (lastPushedToken == null || lastPushedToken.Type != SpecificType.Number || index == elements.Length - 1)
						break; //If 'e' if the first token or after an operator comes.

					// index + 1 is in range because the last-character case already broke out
					// above.
					char nextElement = elements[index + 1];

					if (nextElement != '+' && nextElement != '-' && !RegexTool.IsDigit(nextElement.ToString()))
						break;

					tokens.Add(TokenFactory.BinOpToken(ambiguousSymbol.ToString(), SpecificType.ScientificNotationExponent), index);

					index++;

					if (nextElement == '-')
					{
						tokens.Add(TokenFactory.NegativeSignToken, index);
						index++;
					}

					else if (nextElement == '+')
					{
						tokens.Add(TokenFactory.PositiveSignToken, index);
						index++;
					}



					break;
			}
		}

		/// <summary>
		/// Greedy longest match against a TokenCloud. The candidate name grows one character at a
		/// time, Find records the longest exact match so far, and the size of Search's result
		/// decides whether extending can still help. The longest match is appended and index set
		/// just after it; if nothing matched, index is rewound to where it started.
		/// </summary>
		private static void MatchName(char[] elements, TokenList tokens, ref int index, TokenCloud cloud)
		{
			NamedTokenList matchedNameTokens = null;
			NamedToken matchedNameToken = null;
			int foundPos = -1;
			Token namedToken = null;

			int startPos = index;
			string name = "";

			while (index < elements.Count())
			{
				name += elements[index].ToString();
				matchedNameTokens = cloud.Search(name);
				matchedNameToken = cloud.Find(name);

				if (matchedNameToken != null)
				{
					foundPos = index;
					namedToken = matchedNameToken;
				}

				// No candidates and no exact match yet means no name can start here.
				if (matchedNameTokens.Count == 0 && foundPos == -1) break;

				if (matchedNameTokens.Count == 0 || index == elements.Length - 1)
				{
					if (foundPos != -1)
					{
						// The start is worked back from the lexeme's length: a 3-character "sin"
						// whose last character is at index 4 starts at 2.
						int startPosition = foundPos - namedToken.Lexeme.Length + 1;
						tokens.Add(namedToken, startPosition);
						index = foundPos + 1;
						break;
					}
				}

				index++;
			}

			if (namedToken == null)
			{
				index = startPos;
			}
		}


		/// <summary>
		/// Same longest-match search over the dictionary alone, used by DoLex when no scope is
		/// supplied. If Find matches "s" and "sin" while Search still has entries for "si" but none
		/// for "sinx", the input "sinx" yields "sin" and leaves index on 'x'.
		/// </summary>
		private static void MatchName(char[] elements, TokenList tokens, ref int index, NamedTokenDictionary dictionary)
		{
			NamedTokenList matchedNameTokens = null;
			NamedToken matchedNameToken = null;
			int foundPos = -1;
			Token namedToken = null;

			int startPos = index;
			string name = "";

			while (index < elements.Count())
			{
				name += elements[index].ToString();
				matchedNameTokens = dictionary.Search(name);
				matchedNameToken = dictionary.Find(name);

				if (matchedNameToken != null)
				{
					foundPos = index;
					namedToken = matchedNameToken;
				}

				if (matchedNameTokens.Count == 0 && foundPos == -1) break;

				if (matchedNameTokens.Count == 0 || index == elements.Length - 1)
				{
					if (foundPos != -1)
					{
						int startPosition = foundPos - namedToken.Lexeme.Length + 1;
						tokens.Add(namedToken, startPosition);
						index = foundPos + 1;
						break;
					}
				}

				index++;
			}

			if (namedToken == null)
			{
				index = startPos;
			}
		}

		/// <summary>
		/// Runs the longest-match search over the scope and the dictionary together and appends the
		/// longer of the two matches; at equal length the scope token is preferred because it is
		/// checked first at each step.
		/// </summary>
		private static void MatchName(char[] elements, TokenList tokens, ref int index, NamedTokenDictionary dictionary, ScopeList scope)
		{
			NamedTokenList matchedNameTokens = null;
			NamedToken matchedNameToken = null, matchedNameTokenScope = null;
			int foundPos = -1, foundPos1 = -1;
			Token namedToken = null;
			bool namedTokenScopeFound = false, namedTokenFound = false;

			int startPos = index;
			string name = "";

			while (index < elements.Count())
			{
				name += elements[index].ToString();
				matchedNameTokens = dictionary.Search(name);
				var matchedNameTokensScope = scope.Search(name);
				matchedNameToken = dictionary.Find(name);
				matchedNameTokenScope = scope.Find(name);

				// namedToken holds the match for the latest matching prefix, which is the longest
				// one found in either source.
				if (matchedNameTokenScope != null)
				{
					foundPos1 = index;
					namedToken = matchedNameTokenScope;
				}
				else if (matchedNameToken != null)
				{
					foundPos = index;
					namedToken = matchedNameToken;
				}

				// The search ends when neither source has candidates or the input is exhausted.
				if ((matchedNameTokensScope.Count == 0 && matchedNameTokens.Count == 0) || index == elements.Length - 1)
				{
					// With scope "a" and dictionary "ab", the input "ab" records foundPos1 = 0 and
					// foundPos = 1, so the dictionary token "ab" wins and index moves to 2.
					if (foundPos1 != -1 && foundPos1 >= foundPos)
					{
						namedTokenScopeFound = true;
					}
					else
					{
						if (foundPos == -1)
							break;
						namedTokenFound = true;
					}
				}

				if (namedTokenScopeFound || namedTokenFound)
				{
					int val;
					if (foundPos1 >= foundPos) val = foundPos1;
					else val = foundPos;

					int startPosition = val - namedToken.Lexeme.Length + 1;
					tokens.Add(namedToken, startPosition);
					index = val + 1;
					break;
				}


				index++;
			}

			// Without a match, index goes back to the start so DoLex can fall through to the
			// comment check and the Unknown token.
			if (!namedTokenScopeFound && !namedTokenFound)
			{
				index = startPos;
			}
		}
	}
}
