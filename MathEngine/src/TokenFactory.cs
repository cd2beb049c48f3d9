/*
 * Builds the tokens the engine works with: shared static operator and punctuation tokens, plus
 * factory methods that wrap numbers, units, constants, suffixes and variable definitions into the
 * matching token type with preset major, minor and specific types. Most methods are one-line
 * constructors. The exceptions are CurrencyUnitToken and UnitToken, which adjust the token they
 * build, and the Unit-taking ConstantToken, which deep-clones its unit through
 * ObjectExtensions.DeepClone. VariableToken also differs: it splits a definition string and
 * evaluates the right side through MathX.Eval against a supplied dictionary.
 */
using MathEngine.DataTypes;
using MathEngine.Functions;
using MathEngine.Tokens;
using MathEngine.Tokens.DictionaryTokens;
using MathEngine.Tokens.LiteralTokens;
using MathEngine.Tokens.ScopeTokens;
using MathEngine.TokenDataStructures;
using MathEngine.Functions.LogicAndBitwise;
using System;
using System.Text.RegularExpressions;

namespace MathEngine
{
    /// <summary>
    /// Factory to create tokens.
    /// </summary>
    public class TokenFactory
    {
        /// <summary>
        /// Each static readonly field is one shared instance, so every use gets the same object and
        /// any change to its properties is seen everywhere it is used.
        /// </summary>
        public static readonly NamedToken WhitespaceToken = new NamedToken(" ", MajorType.Whitespace, MinorType.Whitespace, SpecificType.Whitespace, false, false, false);
        public static readonly NamedToken OpenParenthesisToken = new NamedToken("(", MajorType.Structure, MinorType.StructOpen, SpecificType.OpenParenthesis, false, false, false);
        public static readonly NamedToken ClosedParenthesisToken = new NamedToken(")", MajorType.Structure, MinorType.StructOpen, SpecificType.ClosedParenthesis, false, false, false);
        /// <summary>
        /// The lexeme "-" is shared by NegativeSignToken, NegationOperatorToken and
        /// SubtractionOperatorToken; only their types and syntax tell them apart, as with "+", "%"
        /// and "^" below.
        /// </summary>
        public static readonly NamedToken NegativeSignToken = new NamedToken("-", MajorType.Suffix, MinorType.Number, SpecificType.NegativeSign, false, false, false);
        public static readonly NamedToken PositiveSignToken = new NamedToken("+", MajorType.Suffix, MinorType.Number, SpecificType.PositiveSign, false, false, false);
        public static readonly NamedToken PercentSignToken = new NamedToken("%", MajorType.Suffix, MinorType.SpecialNumber, SpecificType.PercentSign, false, false, false);

        /// <summary>
        /// ExponentiationToken and XorToken both use "^", with Exponentiate and Xor as functions;
        /// the specific type decides which one a token stands for.
        /// </summary>
        public static readonly FunctionToken ExponentiationToken = new FunctionToken("^", MinorType.BinaryOperator, SpecificType.ExponentOperator, new Exponentiate(), FunctSyntax.Binary, false);
        public static readonly FunctionToken FactorialToken = new FunctionToken("!", MinorType.UnaryOperatorRight, SpecificType.Factorial, new Factorial(), FunctSyntax.UnaryRight, false);
        public static readonly FunctionToken NegationOperatorToken = new FunctionToken("-", MinorType.UnaryOperatorLeft, SpecificType.NegationOperator, new Negate(4), FunctSyntax.UnaryLeft, false);
        /// <summary>
        /// The three "*" tokens all carry a Multiply instance and binary syntax and differ only in
        /// SpecificType, which separates implicit, high implicit and explicit multiplication.
        /// </summary>
        public static readonly FunctionToken ImplicitMultiplicationToken = new FunctionToken("*", MinorType.BinaryOperator, SpecificType.ImplicitMultiplication, new Multiply(), FunctSyntax.Binary, false);
        public static readonly FunctionToken HighImplicitMultiplicationToken = new FunctionToken("*", MinorType.BinaryOperator, SpecificType.HighImplicitMultiplication, new Multiply(), FunctSyntax.Binary, false);
        public static readonly FunctionToken MultiplicationToken = new FunctionToken("*", MinorType.BinaryOperator, SpecificType.Multiplication, new Multiply(), FunctSyntax.Binary, false);
        public static readonly FunctionToken DivisionToken = new FunctionToken("/", MinorType.BinaryOperator, SpecificType.Division, new Divide(), FunctSyntax.Binary, false);
        public static readonly FunctionToken AdditionOperatorToken = new FunctionToken("+", MinorType.BinaryOperator, SpecificType.AdditionOperator, new Add(), FunctSyntax.Binary, false);
        public static readonly FunctionToken SubtractionOperatorToken = new FunctionToken("-", MinorType.BinaryOperator, SpecificType.SubtractionOperator, new Subtract(), FunctSyntax.Binary, false);
        public static readonly FunctionToken XorToken = new FunctionToken("^", MinorType.BinaryOperator, SpecificType.Xor, new Xor(), FunctSyntax.Binary, false);
        /// <summary>
        /// ModuloToken shares "%" with PercentSignToken; one is a binary operator, the other a
        /// number suffix.
        /// </summary>
        public static readonly FunctionToken ModuloToken = new FunctionToken("%", MinorType.BinaryOperator, SpecificType.Modulo, new NFMod(), FunctSyntax.Binary, false);


        /// <summary>
        /// For when proper superscript needs to be used.
        /// </summary>
        public static readonly NamedToken NegativeSignSuperscriptToken = new NamedToken("⁻", MajorType.Suffix, MinorType.Number, SpecificType.NegativeSign, false, false, false)
        { LinePlacement = LinePlacement.Super };
        /// <summary>
        /// Superscript variants keep the SpecificType of their plain counterparts and differ in
        /// lexeme and in LinePlacement, set to Super by the object initializer after construction.
        /// </summary>
        public static readonly NamedToken PositiveSignSuperscriptToken = new NamedToken("⁺", MajorType.Suffix, MinorType.Number, SpecificType.PositiveSign, false, false, false) 
        { LinePlacement = LinePlacement.Super };
        public static readonly FunctionToken NegationSuperscriptOperatorToken = new FunctionToken("⁻", MinorType.UnaryOperatorLeft, SpecificType.NegationOperator, new Negate(4), FunctSyntax.UnaryLeft, false)
        { LinePlacement = LinePlacement.Super };


        public static NumberLiteralToken NewToken(Number n) { return new NumberLiteralToken(n); }
        public static QunitLiteralToken NewToken(Qunit q) { return new QunitLiteralToken(q); }
        /// <summary>
        /// Vector tokens take the vector's ToString() as lexeme; the Number, Qunit, bool, Fraction
        /// and Percent overloads pass none.
        /// </summary>
        public static Vector2DLiteralToken NewToken(Vector2D v) { return new Vector2DLiteralToken(v.ToString(), v); }
        public static Vector3DLiteralToken NewToken(Vector3D v) { return new Vector3DLiteralToken(v.ToString(), v); }
        public static BoolLiteralToken NewToken(bool b) { return new BoolLiteralToken(b); }
        public static FractionLiteralToken NewToken(Fraction f) { return new FractionLiteralToken(f); }
        public static PercentLiteralToken NewToken(Percent p) { return new PercentLiteralToken(p); }
        /// <summary>
        /// The lexeme overloads set Lexeme after construction, replacing whatever the constructor
        /// assigned, so the token carries the given text instead.
        /// </summary>
        public static NumberLiteralToken NewToken(Number n, string lexeme) { return new NumberLiteralToken(n) { Lexeme = lexeme }; }
        public static QunitLiteralToken NewToken(Qunit q, string lexeme) { return new QunitLiteralToken(q) { Lexeme = lexeme }; }
        public static PercentLiteralToken NewToken(Percent p, string lexeme) { return new PercentLiteralToken(p) { Lexeme = lexeme }; }
        /// <summary>
        /// PhysicalQuantity and Unit overloads yield only a string literal holding the name, not a
        /// unit token; NewToken(Unit, SpecificType) or UnitToken builds that.
        /// </summary>
        public static StringLiteralToken NewToken(PhysicalQuantity q) { return new StringLiteralToken(q.Name); }
        public static StringLiteralToken NewToken(Unit u) { return new StringLiteralToken(u.Name); }



        public static UnitToken NewToken(Unit u, SpecificType type) { return new UnitToken(u, type); }
        /// <summary>
        /// These builders up to NotationConversionToken differ only in the MinorType they fix;
        /// unlike the static operator fields, they pass no function instance or syntax to the
        /// constructor.
        /// </summary>
        public static FunctionToken BinOpToken(string name, SpecificType type)
        {
            return new FunctionToken(name, MinorType.BinaryOperator, type);
        }
        public static FunctionToken UnOpRightToken(string name, SpecificType type)
        {
            return new FunctionToken(name, MinorType.UnaryOperatorRight, type);
        }
        public static FunctionToken UnOpLeftToken(string name, SpecificType type)
        {
            return new FunctionToken(name, MinorType.UnaryOperatorLeft, type);
        }
        public static FunctionToken FunctionToken(string name, MinorType minor, SpecificType type)
        {
            return new FunctionToken(name, minor, type);
        }
        public static FunctionToken FunctionHardcodedToken(string name)
        {
            return new FunctionToken(name, MinorType.Function, SpecificType.FunctionHardcoded);
        }
        /// <summary>
        /// Without an explicit type the conversion token is marked Ambiguous.
        /// </summary>
        public static FunctionToken ConversionToken(string name, SpecificType type = SpecificType.Ambiguous)
        {
            return new FunctionToken(name, MinorType.Conversion, type);
        }
        public static FunctionToken NotationConversionToken(string name, SpecificType type)
        {
            return new FunctionToken(name,MinorType.NotationConversion, type);
        }
        public static UnitToken UnitToken(Unit u, SpecificType type)
        {
            return new UnitToken(u, type);
        }
        public static UnitToken UnitToken(string name, double conversionScale, PhysicalQuantity physicalQuantity, SpecificType type = SpecificType.Unit, bool repeatable = false, System.Collections.Generic.List<UnitSystem> unitSystem = null)
        {
            UnitToken unitToken = new UnitToken(name, physicalQuantity, conversionScale, type, repeatable);
            // UnitSystem is assigned only for a non-null list, so leaving the argument out keeps
            // whatever the UnitToken constructor set.
            if (unitSystem != null) { unitToken.Unit.UnitSystem = unitSystem; }
            return unitToken;
        }
        public static UnitToken CurrencyUnitToken(string name, double conversionScale, PhysicalQuantity physicalQuantity, SpecificType type)
        {
            // Repeatable is fixed to false; the initializer then overrides TypeMinor with
            // OtherUnit and sets PrefixNotation on the Unit the constructor created, since the
            // nested initializer edits that existing object instead of replacing it.
            return new UnitToken(name, physicalQuantity, conversionScale, type, false)
            {
                TypeMinor = MinorType.OtherUnit,
                Unit = { PrefixNotation = true}
            };
        }
        /// <summary>
        /// The Number and Qunit overloads funnel into this one; both trailing flags are passed as
        /// false.
        /// </summary>
        public static ConstantToken ConstantToken(string name, LiteralToken payload, bool caseSensitivity = false) { return new ConstantToken(name, payload, caseSensitivity, false, false); }
        public static ConstantToken ConstantToken(string name, Number value, bool caseSensitivity = false)
        {
            // Payloads are flagged Packaged.Constant before wrapping; the Qunit overload below
            // does the same.
            NumberLiteralToken payload = new NumberLiteralToken(value) { Packaged = Packaged.Constant };
            return ConstantToken(name, payload, caseSensitivity);
        }
        public static ConstantToken ConstantToken(string name, Qunit value, bool caseSensitivity = false)
        {
            QunitLiteralToken payload = new QunitLiteralToken(value) { Packaged = Packaged.Constant };
            return ConstantToken(name, payload, caseSensitivity);
        }
        public static ConstantToken ConstantToken(string name, Number value, Unit unit, bool caseSensitive = false)
        {
            // The unit is deep-cloned, so the constant owns its own copy and later changes to the
            // caller's unit, or to the constant's, do not reach the other.
            Unit unitTest2 = (Unit)unit.DeepClone();
            QunitLiteralToken payload = new QunitLiteralToken(new Qunit(value, unitTest2)) { Packaged = Packaged.Constant };
            return new ConstantToken(name, payload, caseSensitive, false, false);
        }
        public static ConstantToken ConstantToken(string name, string value, Unit unit = null)
        {
            // The string goes through Number's explicit cast; a null unit gives a plain Number
            // constant, otherwise a Qunit constant with a cloned unit.
            return unit == null ? ConstantToken(name, (Number)value) : ConstantToken(name, (Number)value, unit);
        }
        public static NumberBaseToken NumberBaseToken(string name, int numberBase)
        {
            return new NumberBaseToken(name, numberBase);
        }
        public static UnitToken NewUnitToken(Unit unit)
        {
            // Wraps an existing unit with SpecificType.VariableToken rather than Unit.
            return new UnitToken(unit, SpecificType.VariableToken);
        }

        public static VariableToken VariableToken(string variableDefinitionText, NamedTokenDictionary dictionary)
        {
            //variable definition names are defined using the delimiters [is, was, =, :(colon and whitespace)] 

            var parts = Regex.Split(variableDefinitionText, @"\=| is | was |: ");
            // The split uses "=", " is ", " was " or ": " as delimiter, and exactly one occurrence
            // must be present: "a = b = 1" gives three parts and "y:2", lacking the space after
            // the colon, gives one, so both throw.
            if (parts.Length != 2) { throw new Exception("TokenFactory.VariableToken: Invalid variable definition"); }
            // Parts are not trimmed, so "x = 5" yields the name "x " with its trailing space and
            // the value " 5".
            var name = parts[0];
            var value = parts[1];
            //Try to evaluate the value.
            double val;
            // double.TryParse tolerates the whitespace left by the split, so " 5" parses to 5 and
            // becomes a Number literal typed SpecificType.Number.
            if (double.TryParse(value, out val))
            {
                var scopeToken = new VariableToken(name, value, new NumberLiteralToken((Number)val), SpecificType.Number);
                return scopeToken;
            }
            else
            {
                // Anything else, such as "2*x" from "y: 2*x", is evaluated by MathX.Eval against
                // the supplied dictionary, and the variable takes the resulting token's Type.
                var evaledToken = MathX.Eval(value, dictionary, null);
                VariableToken scopeToken = new VariableToken(name, value, evaledToken, evaledToken.Type);
                return scopeToken;
            }
        }
        /// <summary>
        /// Unknown and comment tokens keep the raw lexeme and share MinorType.Unknown; only their
        /// major and specific types differ.
        /// </summary>
        public static NamedToken UnknownToken(string lexeme)
        {
            return new NamedToken(lexeme, MajorType.Unknown, MinorType.Unknown, SpecificType.Unknown, false, false, false);
        }
        public static NamedToken CommentToken(string lexeme)
        {
            return new NamedToken(lexeme, MajorType.Comment, MinorType.Unknown, SpecificType.Comment, false, false, false);
        }
        /// <summary>
        /// Prefixes are always built case-insensitive, while ScalarPostFix lets the caller choose.
        /// </summary>
        public static NamedToken ScalarPrefix(string name, double modifier)
        {
            return new ScalarSuffixToken(new ScalarSuffix(name, modifier, SuffixType.Prefix), MinorType.Prefix, SpecificType.ScalarPrefix, false, false, false);
        }
        public static NamedToken ScalarPostFix(string name, double modifier, bool caseSensitive = false)
        {
            return new ScalarSuffixToken(new ScalarSuffix(name, modifier, SuffixType.Postfix), MinorType.Postfix, SpecificType.ScalarPostfix, caseSensitive, false, false);
        }
        public static NamedToken ScalarSuffixToken(ScalarSuffix suffix)
        {
            // Any SuffixType other than Prefix takes the postfix branch, and both branches pass
            // false for case sensitivity, so a case-sensitive postfix has to come from
            // ScalarPostFix.
            if (suffix.Type == SuffixType.Prefix) { return new ScalarSuffixToken(suffix, MinorType.Prefix, SpecificType.ScalarPrefix, false, false, false); }
            else { return new ScalarSuffixToken(suffix, MinorType.Postfix, SpecificType.ScalarPostfix, false, false, false); }
        }
        public static NamedToken NumberWord(string name, double modifier)
        {
            // Number words carry MinorType.None and SpecificType.None; the wrapped NumberWord
            // holds the name and modifier.
            return new NumberWordToken(new DataTypes.NumberWord(name, modifier), MinorType.None, SpecificType.None, false, false, false);
        }
    }
}
