/*
 * Fills a NamedTokenDictionary with the engine's built-in vocabulary: operator words and symbols,
 * named math functions, notation-conversion phrases, scale prefixes, number words, number-base
 * names, temperature and money units, and a few structural words such as "to", "is" and "null".
 * LoadData is the entry point and calls each category loader once, in a fixed order, against the
 * same dictionary, which is the only state they share. The loaders only call dictionary.Add and
 * never read the dictionary back, so none depends on entries another loader added, and each is
 * public so a caller can fill a dictionary with just one category. Most entries are FunctionTokens
 * that pair a name with a newly constructed function object, a MinorType, a SpecificType and a
 * FunctSyntax. The rest are built through TokenFactory helpers or by constructing NamedToken and
 * Unit values directly.
 */
using System.Linq;
using MathEngine.TokenDataStructures;
using MathEngine.UnitModule;
using MathEngine.Functions;
using MathEngine.Functions.LogicAndBitwise;
using System.Numerics;
using MathEngine.DataTypes;
using MathEngine.Tokens;
using MathEngine.Tokens.DictionaryTokens;

namespace MathEngine
{
    /// <summary>
    /// A static class with no fields, so it holds no state between calls. Calling LoadData twice on
    /// the same dictionary adds every name a second time; what Add does with a repeated name is up
    /// to NamedTokenDictionary, not this class.
    /// </summary>
    public static class HardLoader
    {
        /// <summary>
        /// The caller supplies and owns the dictionary; nothing here creates, clears or returns
        /// one, so any entries already present stay and the new ones are added alongside them.
        /// </summary>
        public static void LoadData(NamedTokenDictionary dictionary)
        {
            // The order below only decides the order in which entries are added. No loader looks
            // anything up, so reordering these calls does not change which entries exist.
            LoadOperators(dictionary);
            LoadFunctions(dictionary);
            LoadStringFunctions(dictionary);
            LoadPrefixes(dictionary);
            LoadPostfixes(dictionary);
            LoadNumberBases(dictionary);
            // Unit entries start here; they are built from QuantityTool quantities, unlike the
            // purely numeric prefixes and number words loaded before them.
            LoadTemperatureUnits(dictionary);
            LoadCurrencyUnits(dictionary);
            LoadNotationConversion(dictionary);
            LoadOther(dictionary);
        }

        public static void LoadOperators(NamedTokenDictionary dictionary)
        {
            // Every FunctionToken in this class passes the same trailing false. Each entry builds
            // its own function object with new, so aliases such as "per" and "divided by" never
            // share one instance, even when they share a class.
            dictionary.Add(new FunctionToken("plus", MinorType.Infix, SpecificType.Add, new Add(), FunctSyntax.InfixOnly, false));
            dictionary.Add(new FunctionToken("minus", MinorType.Infix, SpecificType.Subtract, new Subtract(), FunctSyntax.InfixOnly, false));
            dictionary.Add(new FunctionToken("times", MinorType.Infix, SpecificType.Multiply, new Multiply(), FunctSyntax.InfixOnly, false));
            dictionary.Add(new FunctionToken("of", MinorType.Infix, SpecificType.Of, new Of(), FunctSyntax.InfixOnly, false));
            // Five spellings all lead to Divide with SpecificType.Divide: ":", "per", "out of",
            // "divided by" and "for". "3 out of 4" and "3 : 4" therefore produce the same
            // operation, and changing division behaviour means changing Divide, not these entries.
            dictionary.Add(new FunctionToken(":", MinorType.Infix, SpecificType.Divide, new Divide(), FunctSyntax.InfixOnly, false));
            dictionary.Add(new FunctionToken("per", MinorType.Infix, SpecificType.Divide, new Divide(), FunctSyntax.InfixOnly, false));
            dictionary.Add(new FunctionToken("out of", MinorType.Infix, SpecificType.Divide, new Divide(), FunctSyntax.InfixOnly, false));
            dictionary.Add(new FunctionToken("divided by", MinorType.Infix, SpecificType.Divide, new Divide(), FunctSyntax.InfixOnly, false));
            dictionary.Add(new FunctionToken("for", MinorType.Infix, SpecificType.Divide, new Divide(), FunctSyntax.InfixOnly, false));
            dictionary.Add(new FunctionToken("negate", MinorType.Prefix, SpecificType.negate, new Negate(4), FunctSyntax.InfixOnly, false));
            // "mod", "fmod", "nfmod", "modulo" and "modulus" are five names for NFMod, all tagged
            // SpecificType.Mod. "remainder" below uses a different class, IEEERemainder, and a
            // different SpecificType, so it is never treated as one of the mod aliases.
            dictionary.Add(new FunctionToken("mod", MinorType.Infix, SpecificType.Mod, new NFMod(), FunctSyntax.InfixOnly, false));
            dictionary.Add(new FunctionToken("fmod", MinorType.Infix, SpecificType.Mod, new NFMod(), FunctSyntax.InfixOnly, false));
            dictionary.Add(new FunctionToken("nfmod", MinorType.Infix, SpecificType.Mod, new NFMod(), FunctSyntax.InfixOnly, false));
            dictionary.Add(new FunctionToken("modulo", MinorType.Infix, SpecificType.Mod, new NFMod(), FunctSyntax.InfixOnly, false));
            dictionary.Add(new FunctionToken("modulus", MinorType.Infix, SpecificType.Mod, new NFMod(), FunctSyntax.InfixOnly, false));
            dictionary.Add(new FunctionToken("remainder", MinorType.Infix, SpecificType.Remainder, new IEEERemainder(), FunctSyntax.InfixOnly, false));
            // The only operator written after its operand: it has both MinorType.Suffix and
            // FunctSyntax.SuffixOnly, whereas the entries around it are infix.
            dictionary.Add(new FunctionToken("factorial", MinorType.Suffix, SpecificType.factorial, new Factorial(), FunctSyntax.SuffixOnly, false));
            // "on", "on top" and "on top of" all map to On. Because the shorter names are leading
            // parts of the longer ones, a match on any of the three still yields the same
            // function.
            dictionary.Add(new FunctionToken("on", MinorType.Infix, SpecificType.on, new On(), FunctSyntax.InfixOnly, false));
            dictionary.Add(new FunctionToken("on top", MinorType.Infix, SpecificType.on, new On(), FunctSyntax.InfixOnly, false));
            dictionary.Add(new FunctionToken("on top of", MinorType.Infix, SpecificType.on, new On(), FunctSyntax.InfixOnly, false));
            // Off is named by its full namespace, which fixes the class to
            // MathEngine.Functions.Off no matter what other imported namespaces declare under the
            // same name.
            dictionary.Add(new FunctionToken("off", MinorType.Infix, SpecificType.off, new MathEngine.Functions.Off(), FunctSyntax.InfixOnly, false));
            dictionary.Add(new FunctionToken("off of", MinorType.Infix, SpecificType.off, new MathEngine.Functions.Off(), FunctSyntax.InfixOnly, false));
            // These two phrase operators pass 6 to their constructors. The same classes are
            // registered again in LoadFunctions as "iswhatpercentof" and "percentofwhatis" with 1
            // and PrefixOnly syntax, so editing either argument changes only that spelling. Note
            // that the infix phrase here is "of what is", while the function name is
            // "percentofwhatis".
            dictionary.Add(new FunctionToken("is what percent of", MinorType.Infix, SpecificType.Function, new IsWhatPercentOf(6), FunctSyntax.InfixOnly, false));
            dictionary.Add(new FunctionToken("of what is", MinorType.Infix, SpecificType.Function, new OfWhatIs(6), FunctSyntax.InfixOnly, false));

            // Function-call spellings of the four basic operations. They share SpecificType with
            // "plus", "minus", "times" and "per" but use MinorType.Function and
            // FunctSyntax.PrefixOnly, so they come before their operands instead of between them.
            dictionary.Add(new FunctionToken("add", MinorType.Function, SpecificType.Add, new Add(), FunctSyntax.PrefixOnly, false));
            dictionary.Add(new FunctionToken("subtract", MinorType.Function, SpecificType.Subtract, new Subtract(), FunctSyntax.PrefixOnly, false));
            dictionary.Add(new FunctionToken("multiply", MinorType.Function, SpecificType.Multiply, new Multiply(), FunctSyntax.PrefixOnly, false));
            dictionary.Add(new FunctionToken("divide", MinorType.Function, SpecificType.Divide, new Divide(), FunctSyntax.PrefixOnly, false));

            // The word logic operators use the unqualified Not, And, Xor, Or, Nor and Nand, which
            // resolve through the using directives at the top. There is no using for
            // Functions.Bitwise or Functions.Logical, so these are different classes from the
            // symbol forms registered below, and they carry their own SpecificType values (not,
            // and, xor, ...) rather than bitwise or logical.
            dictionary.Add(new FunctionToken("not", MinorType.Prefix, SpecificType.not, new Not(), FunctSyntax.PrefixOnly, false));
            dictionary.Add(new FunctionToken("and", MinorType.Infix, SpecificType.and, new And(), FunctSyntax.InfixOnly, false));
            dictionary.Add(new FunctionToken("xor", MinorType.Infix, SpecificType.xor, new Xor(), FunctSyntax.InfixOnly, false));
            dictionary.Add(new FunctionToken("or", MinorType.Infix, SpecificType.or, new Or(), FunctSyntax.InfixOnly, false));
            dictionary.Add(new FunctionToken("nor", MinorType.Infix, SpecificType.nor, new Nor(), FunctSyntax.InfixOnly, false));
            dictionary.Add(new FunctionToken("nand", MinorType.Infix, SpecificType.nand, new Nand(), FunctSyntax.InfixOnly, false));
            // "x|" is a symbol alias for the same Xor class and SpecificType.xor as the word
            // "xor", not for the bitwise Xor.
            dictionary.Add(new FunctionToken("x|", MinorType.Infix, SpecificType.xor, new Xor(), FunctSyntax.InfixOnly, false));
            // Bitwise symbols: every one is tagged SpecificType.bitwise and uses a
            // Functions.Bitwise class. "~" is the only prefix among them. Note that "&" and "|"
            // are leading parts of "&&" and "||", and "|" also ends "x|", "~|" and "!|"; which
            // entry a given input picks depends on how the dictionary matches names, not on
            // anything here.
            dictionary.Add(new FunctionToken("~", MinorType.Prefix, SpecificType.bitwise, new Functions.Bitwise.Not(), FunctSyntax.PrefixOnly, false));
            dictionary.Add(new FunctionToken("&", MinorType.Infix, SpecificType.bitwise, new Functions.Bitwise.And(), FunctSyntax.InfixOnly, false));
            dictionary.Add(new FunctionToken("|", MinorType.Infix, SpecificType.bitwise, new Functions.Bitwise.Or(), FunctSyntax.InfixOnly, false));
            dictionary.Add(new FunctionToken("~|", MinorType.Infix, SpecificType.bitwise, new Functions.Bitwise.Nor(), FunctSyntax.InfixOnly, false));
            dictionary.Add(new FunctionToken("~&", MinorType.Infix, SpecificType.bitwise, new Functions.Bitwise.Nand(), FunctSyntax.InfixOnly, false));
            dictionary.Add(new FunctionToken("<<", MinorType.Infix, SpecificType.bitwise, new Functions.Bitwise.ShiftLeft(), FunctSyntax.InfixOnly, false));
            dictionary.Add(new FunctionToken(">>", MinorType.Infix, SpecificType.bitwise, new Functions.Bitwise.ShiftRight(), FunctSyntax.InfixOnly, false));
            // The word "xor" already belongs to the word-operator Xor, so bitwise xor is reached
            // by the name "bitxor"; this loader registers no one-character symbol for it.
            dictionary.Add(new FunctionToken("bitxor", MinorType.Infix, SpecificType.bitwise, new Functions.Bitwise.Xor(), FunctSyntax.InfixOnly, false));
            // Rotate and the word forms of shift are infix like "<<" and ">>"; "shiftleft" and
            // "<<" each build their own ShiftLeft instance.
            dictionary.Add(new FunctionToken("rotl", MinorType.Infix, SpecificType.bitwise, new Functions.Bitwise.RotateLeft(), FunctSyntax.InfixOnly, false));
            dictionary.Add(new FunctionToken("rotr", MinorType.Infix, SpecificType.bitwise, new Functions.Bitwise.RotateRight(), FunctSyntax.InfixOnly, false));
            dictionary.Add(new FunctionToken("shiftleft", MinorType.Infix, SpecificType.bitwise, new Functions.Bitwise.ShiftLeft(), FunctSyntax.InfixOnly, false));
            dictionary.Add(new FunctionToken("shiftright", MinorType.Infix, SpecificType.bitwise, new Functions.Bitwise.ShiftRight(), FunctSyntax.InfixOnly, false));

            // Logical symbols: each is tagged SpecificType.logical and uses a Functions.Logical
            // class. "&&" and "||" sit beside the bitwise "&" and "|", so the doubled form selects
            // logical rather than bitwise behaviour.
            dictionary.Add(new FunctionToken("¬", MinorType.Prefix, SpecificType.logical, new Functions.Logical.Not(), FunctSyntax.PrefixOnly, false));
            dictionary.Add(new FunctionToken("&&", MinorType.Infix, SpecificType.logical, new Functions.Logical.And(), FunctSyntax.InfixOnly, false));
            dictionary.Add(new FunctionToken("⊕", MinorType.Infix, SpecificType.logical, new Functions.Logical.Xor(), FunctSyntax.InfixOnly, false));
            dictionary.Add(new FunctionToken("||", MinorType.Infix, SpecificType.logical, new Functions.Logical.Or(), FunctSyntax.InfixOnly, false));
            dictionary.Add(new FunctionToken("!|", MinorType.Infix, SpecificType.logical, new Functions.Logical.Nor(), FunctSyntax.InfixOnly, false));
            dictionary.Add(new FunctionToken("!&", MinorType.Infix, SpecificType.logical, new Functions.Logical.Nand(), FunctSyntax.InfixOnly, false));
            // "∧" and "∨" are the usual logic-notation symbols for conjunction and disjunction,
            // and map to the same Logical.And and Logical.Or as "&&" and "||".
            dictionary.Add(new FunctionToken("∧", MinorType.Infix, SpecificType.logical, new Functions.Logical.And(), FunctSyntax.InfixOnly, false));
            dictionary.Add(new FunctionToken("∨", MinorType.Infix, SpecificType.logical, new Functions.Logical.Or(), FunctSyntax.InfixOnly, false));
            // Four spellings of the biconditional, "≡", "↔", "⇔" and "iff", all build
            // Logical.Equal.
            dictionary.Add(new FunctionToken("≡", MinorType.Infix, SpecificType.logical, new Functions.Logical.Equal(), FunctSyntax.InfixOnly, false));
            dictionary.Add(new FunctionToken("↔", MinorType.Infix, SpecificType.logical, new Functions.Logical.Equal(), FunctSyntax.InfixOnly, false));
            dictionary.Add(new FunctionToken("⇔", MinorType.Infix, SpecificType.logical, new Functions.Logical.Equal(), FunctSyntax.InfixOnly, false));
            dictionary.Add(new FunctionToken("iff", MinorType.Infix, SpecificType.logical, new Functions.Logical.Equal(), FunctSyntax.InfixOnly, false));
            // "↑" is the usual up-arrow notation for NAND and maps to Logical.Nand, which is also
            // reachable as "!&". Its NOR counterpart "↓" appears at the end of the method.
            dictionary.Add(new FunctionToken("↑", MinorType.Infix, SpecificType.logical, new Functions.Logical.Nand(), FunctSyntax.InfixOnly, false));

            // Comparisons come from Functions.Relational but are still tagged
            // SpecificType.logical, so code that branches on SpecificType treats them like the
            // logical operators. Both "!=" and "≠" lead to NotEqual.
            dictionary.Add(new FunctionToken("==", MinorType.Infix, SpecificType.logical, new Functions.Relational.Equal(), FunctSyntax.InfixOnly, false));
            dictionary.Add(new FunctionToken("!=", MinorType.Infix, SpecificType.logical, new Functions.Relational.NotEqual(), FunctSyntax.InfixOnly, false));
            dictionary.Add(new FunctionToken("≠", MinorType.Infix, SpecificType.logical, new Functions.Relational.NotEqual(), FunctSyntax.InfixOnly, false));
            dictionary.Add(new FunctionToken(">", MinorType.Infix, SpecificType.logical, new Functions.Relational.GreaterThan(), FunctSyntax.InfixOnly, false));
            dictionary.Add(new FunctionToken("<", MinorType.Infix, SpecificType.logical, new Functions.Relational.LesserThan(), FunctSyntax.InfixOnly, false));
            dictionary.Add(new FunctionToken(">=", MinorType.Infix, SpecificType.logical, new Functions.Relational.GreaterThanOrEqual(), FunctSyntax.InfixOnly, false));
            dictionary.Add(new FunctionToken("<=", MinorType.Infix, SpecificType.logical, new Functions.Relational.LesserThanOrEqual(), FunctSyntax.InfixOnly, false));
            // "↓" is the down-arrow notation for NOR and maps to Logical.Nor, the same class as
            // "!|"; it is listed after the comparisons but belongs to the logical group.
            dictionary.Add(new FunctionToken("↓", MinorType.Infix, SpecificType.logical, new Functions.Logical.Nor(), FunctSyntax.InfixOnly, false));
        }

        public static void LoadFunctions(NamedTokenDictionary dictionary)
        {
            // Fixed-degree roots: each RootN class has a numeric name and a word name, and square
            // root additionally gets "sqrt" and "√". All are prefix functions tagged
            // SpecificType.Function.
            dictionary.Add(new FunctionToken("root2", MinorType.Function, SpecificType.Function, new Root2(), FunctSyntax.PrefixOnly, false));
            dictionary.Add(new FunctionToken("sqrt", MinorType.Function, SpecificType.Function, new Root2(), FunctSyntax.PrefixOnly, false));
            dictionary.Add(new FunctionToken("√", MinorType.Function, SpecificType.Function, new Root2(), FunctSyntax.PrefixOnly, false));
            dictionary.Add(new FunctionToken("root3", MinorType.Function, SpecificType.Function, new Root3(), FunctSyntax.PrefixOnly, false));
            dictionary.Add(new FunctionToken("cbrt", MinorType.Function, SpecificType.Function, new Root3(), FunctSyntax.PrefixOnly, false));
            dictionary.Add(new FunctionToken("cuberoot", MinorType.Function, SpecificType.Function, new Root3(), FunctSyntax.PrefixOnly, false));
            dictionary.Add(new FunctionToken("root4", MinorType.Function, SpecificType.Function, new Root4(), FunctSyntax.PrefixOnly, false));
            dictionary.Add(new FunctionToken("fourthroot", MinorType.Function, SpecificType.Function, new Root4(), FunctSyntax.PrefixOnly, false));
            dictionary.Add(new FunctionToken("root5", MinorType.Function, SpecificType.Function, new Root5(), FunctSyntax.PrefixOnly, false));
            dictionary.Add(new FunctionToken("fifthroot", MinorType.Function, SpecificType.Function, new Root5(), FunctSyntax.PrefixOnly, false));
            dictionary.Add(new FunctionToken("root6", MinorType.Function, SpecificType.Function, new Root6(), FunctSyntax.PrefixOnly, false));
            dictionary.Add(new FunctionToken("sixthroot", MinorType.Function, SpecificType.Function, new Root6(), FunctSyntax.PrefixOnly, false));
            dictionary.Add(new FunctionToken("root7", MinorType.Function, SpecificType.Function, new Root7(), FunctSyntax.PrefixOnly, false));
            dictionary.Add(new FunctionToken("seventhroot", MinorType.Function, SpecificType.Function, new Root7(), FunctSyntax.PrefixOnly, false));
            dictionary.Add(new FunctionToken("root8", MinorType.Function, SpecificType.Function, new Root8(), FunctSyntax.PrefixOnly, false));
            dictionary.Add(new FunctionToken("eighthroot", MinorType.Function, SpecificType.Function, new Root8(), FunctSyntax.PrefixOnly, false));
            dictionary.Add(new FunctionToken("root9", MinorType.Function, SpecificType.Function, new Root9(), FunctSyntax.PrefixOnly, false));
            dictionary.Add(new FunctionToken("ninthroot", MinorType.Function, SpecificType.Function, new Root9(), FunctSyntax.PrefixOnly, false));
            // "root" maps to the separate Root class, so it is not an alias of "root2" or any
            // other fixed-degree entry.
            dictionary.Add(new FunctionToken("root", MinorType.Function, SpecificType.Function, new Root(), FunctSyntax.PrefixOnly, false));

            // One class per base from 2 to 10, plus LogarithmN for "ln". The bare "log" builds
            // Logarithm10, the same class as "log10", so those two names always give the same
            // result. "log_x" uses its own LogX class.
            dictionary.Add(new FunctionToken("ln", MinorType.Function, SpecificType.Function, new LogarithmN(), FunctSyntax.PrefixOnly, false));
            dictionary.Add(new FunctionToken("log2", MinorType.Function, SpecificType.Function, new Logarithm2(), FunctSyntax.PrefixOnly, false));
            dictionary.Add(new FunctionToken("log3", MinorType.Function, SpecificType.Function, new Logarithm3(), FunctSyntax.PrefixOnly, false));
            dictionary.Add(new FunctionToken("log4", MinorType.Function, SpecificType.Function, new Logarithm4(), FunctSyntax.PrefixOnly, false));
            dictionary.Add(new FunctionToken("log5", MinorType.Function, SpecificType.Function, new Logarithm5(), FunctSyntax.PrefixOnly, false));
            dictionary.Add(new FunctionToken("log6", MinorType.Function, SpecificType.Function, new Logarithm6(), FunctSyntax.PrefixOnly, false));
            dictionary.Add(new FunctionToken("log7", MinorType.Function, SpecificType.Function, new Logarithm7(), FunctSyntax.PrefixOnly, false));
            dictionary.Add(new FunctionToken("log8", MinorType.Function, SpecificType.Function, new Logarithm8(), FunctSyntax.PrefixOnly, false));
            dictionary.Add(new FunctionToken("log9", MinorType.Function, SpecificType.Function, new Logarithm9(), FunctSyntax.PrefixOnly, false));
            dictionary.Add(new FunctionToken("log10", MinorType.Function, SpecificType.Function, new Logarithm10(), FunctSyntax.PrefixOnly, false));
            dictionary.Add(new FunctionToken("log", MinorType.Function, SpecificType.Function, new Logarithm10(), FunctSyntax.PrefixOnly, false));
            dictionary.Add(new FunctionToken("log_x", MinorType.Function, SpecificType.Function, new LogX(), FunctSyntax.PrefixOnly, false));

            // The subscript spelling "log₂" is a second name for Logarithm2; it has to be listed
            // separately because dictionary lookup is by the exact string and does not turn "log₂"
            // into "log2".
            dictionary.Add(new FunctionToken("log₂", MinorType.Function, SpecificType.Function, new Logarithm2(), FunctSyntax.PrefixOnly, false));

            // Rounding-style functions each get their own class, except "ceil" and "ceiling",
            // which both build Ceiling.
            dictionary.Add(new FunctionToken("round", MinorType.Function, SpecificType.Function, new Round(), FunctSyntax.PrefixOnly, false));
            dictionary.Add(new FunctionToken("chop", MinorType.Function, SpecificType.Function, new Chop(), FunctSyntax.PrefixOnly, false));
            dictionary.Add(new FunctionToken("ceil", MinorType.Function, SpecificType.Function, new Ceiling(), FunctSyntax.PrefixOnly, false));
            dictionary.Add(new FunctionToken("ceiling", MinorType.Function, SpecificType.Function, new Ceiling(), FunctSyntax.PrefixOnly, false));
            dictionary.Add(new FunctionToken("floor", MinorType.Function, SpecificType.Function, new Floor(), FunctSyntax.PrefixOnly, false));
            dictionary.Add(new FunctionToken("truncate", MinorType.Function, SpecificType.Function, new Truncate(), FunctSyntax.PrefixOnly, false));
            dictionary.Add(new FunctionToken("gamma", MinorType.Function, SpecificType.Function, new Gamma(), FunctSyntax.PrefixOnly, false));

            // Every trig entry, including the hyperbolic and inverse forms, is tagged
            // SpecificType.TrigFunction rather than Function. Anything that treats TrigFunction
            // specially therefore applies to all 24 short names here and to the 9 long-name
            // aliases below.
            dictionary.Add(new FunctionToken("sin", MinorType.Function, SpecificType.TrigFunction, new Sin(), FunctSyntax.PrefixOnly, false));
            dictionary.Add(new FunctionToken("cos", MinorType.Function, SpecificType.TrigFunction, new Cos(), FunctSyntax.PrefixOnly, false));
            dictionary.Add(new FunctionToken("tan", MinorType.Function, SpecificType.TrigFunction, new Tan(), FunctSyntax.PrefixOnly, false));
            dictionary.Add(new FunctionToken("csc", MinorType.Function, SpecificType.TrigFunction, new Csc(), FunctSyntax.PrefixOnly, false));
            dictionary.Add(new FunctionToken("sec", MinorType.Function, SpecificType.TrigFunction, new Sec(), FunctSyntax.PrefixOnly, false));
            dictionary.Add(new FunctionToken("cot", MinorType.Function, SpecificType.TrigFunction, new Cot(), FunctSyntax.PrefixOnly, false));

            // Hyperbolic functions reuse the SpecificType.TrigFunction tag, so they are grouped
            // with the circular trig functions wherever that tag is checked.
            dictionary.Add(new FunctionToken("sinh", MinorType.Function, SpecificType.TrigFunction, new Sinh(), FunctSyntax.PrefixOnly, false));
            dictionary.Add(new FunctionToken("cosh", MinorType.Function, SpecificType.TrigFunction, new Cosh(), FunctSyntax.PrefixOnly, false));
            dictionary.Add(new FunctionToken("tanh", MinorType.Function, SpecificType.TrigFunction, new Tanh(), FunctSyntax.PrefixOnly, false));
            dictionary.Add(new FunctionToken("csch", MinorType.Function, SpecificType.TrigFunction, new Csch(), FunctSyntax.PrefixOnly, false));
            dictionary.Add(new FunctionToken("sech", MinorType.Function, SpecificType.TrigFunction, new Sech(), FunctSyntax.PrefixOnly, false));
            dictionary.Add(new FunctionToken("coth", MinorType.Function, SpecificType.TrigFunction, new Coth(), FunctSyntax.PrefixOnly, false));

            // Inverse trig short names. Only asin, acos and atan also get an "arc" spelling
            // further down; acsc, asec and acot are reachable only by these names.
            dictionary.Add(new FunctionToken("asin", MinorType.Function, SpecificType.TrigFunction, new Asin(), FunctSyntax.PrefixOnly, false));
            dictionary.Add(new FunctionToken("acos", MinorType.Function, SpecificType.TrigFunction, new Acos(), FunctSyntax.PrefixOnly, false));
            dictionary.Add(new FunctionToken("atan", MinorType.Function, SpecificType.TrigFunction, new Atan(), FunctSyntax.PrefixOnly, false));
            dictionary.Add(new FunctionToken("acsc", MinorType.Function, SpecificType.TrigFunction, new Acsc(), FunctSyntax.PrefixOnly, false));
            dictionary.Add(new FunctionToken("asec", MinorType.Function, SpecificType.TrigFunction, new Asec(), FunctSyntax.PrefixOnly, false));
            dictionary.Add(new FunctionToken("acot", MinorType.Function, SpecificType.TrigFunction, new Acot(), FunctSyntax.PrefixOnly, false));

            // Inverse hyperbolic functions have only their short names; no long-word or "arc"
            // aliases are registered for them.
            dictionary.Add(new FunctionToken("asinh", MinorType.Function, SpecificType.TrigFunction, new Asinh(), FunctSyntax.PrefixOnly, false));
            dictionary.Add(new FunctionToken("acosh", MinorType.Function, SpecificType.TrigFunction, new Acosh(), FunctSyntax.PrefixOnly, false));
            dictionary.Add(new FunctionToken("atanh", MinorType.Function, SpecificType.TrigFunction, new Atanh(), FunctSyntax.PrefixOnly, false));
            dictionary.Add(new FunctionToken("acsch", MinorType.Function, SpecificType.TrigFunction, new Acsch(), FunctSyntax.PrefixOnly, false));
            dictionary.Add(new FunctionToken("asech", MinorType.Function, SpecificType.TrigFunction, new Asech(), FunctSyntax.PrefixOnly, false));
            dictionary.Add(new FunctionToken("acoth", MinorType.Function, SpecificType.TrigFunction, new Acoth(), FunctSyntax.PrefixOnly, false));

            // Long English names for the six circular functions, each building the same class as
            // its short form above, for example "cosecant" and "csc" both build Csc.
            dictionary.Add(new FunctionToken("sine", MinorType.Function, SpecificType.TrigFunction, new Sin(), FunctSyntax.PrefixOnly, false));
            dictionary.Add(new FunctionToken("cosine", MinorType.Function, SpecificType.TrigFunction, new Cos(), FunctSyntax.PrefixOnly, false));
            dictionary.Add(new FunctionToken("tangent", MinorType.Function, SpecificType.TrigFunction, new Tan(), FunctSyntax.PrefixOnly, false));
            dictionary.Add(new FunctionToken("cosecant", MinorType.Function, SpecificType.TrigFunction, new Csc(), FunctSyntax.PrefixOnly, false));
            dictionary.Add(new FunctionToken("secant", MinorType.Function, SpecificType.TrigFunction, new Sec(), FunctSyntax.PrefixOnly, false));
            dictionary.Add(new FunctionToken("cotangent", MinorType.Function, SpecificType.TrigFunction, new Cot(), FunctSyntax.PrefixOnly, false));

            // "arc" spellings exist only for sine, cosine and tangent; "arcsec" and similar names
            // are not registered.
            dictionary.Add(new FunctionToken("arcsin", MinorType.Function, SpecificType.TrigFunction, new Asin(), FunctSyntax.PrefixOnly, false));
            dictionary.Add(new FunctionToken("arccos", MinorType.Function, SpecificType.TrigFunction, new Acos(), FunctSyntax.PrefixOnly, false));
            dictionary.Add(new FunctionToken("arctan", MinorType.Function, SpecificType.TrigFunction, new Atan(), FunctSyntax.PrefixOnly, false));

            // Integer-style helpers; gcd and lcm each have a single name.
            dictionary.Add(new FunctionToken("gcd", MinorType.Function, SpecificType.Function, new GCD(), FunctSyntax.PrefixOnly, false));
            dictionary.Add(new FunctionToken("lcm", MinorType.Function, SpecificType.Function, new LCM(), FunctSyntax.PrefixOnly, false));

            // "abs" and "absolute" both build Functions.Absolute.
            dictionary.Add(new FunctionToken("abs", MinorType.Function, SpecificType.Function, new Functions.Absolute(), FunctSyntax.PrefixOnly, false));
            dictionary.Add(new FunctionToken("absolute", MinorType.Function, SpecificType.Function, new Functions.Absolute(), FunctSyntax.PrefixOnly, false));

            // "bitflip" is a prefix function built from Functions.Bitwise.BitFlip, a separate
            // class from Functions.Bitwise.Not behind "~", even though both live in the Bitwise
            // namespace.
            dictionary.Add(new FunctionToken("bitflip", MinorType.Function, SpecificType.Function, new Functions.Bitwise.BitFlip(), FunctSyntax.PrefixOnly, false));

            // Assorted prefix functions, all from the Functions namespace and all tagged
            // SpecificType.Function. "prime"/"isprime" and "change"/"amountofchange" are alias
            // pairs that build the same class.
            dictionary.Add(new FunctionToken("npr", MinorType.Function, SpecificType.Function, new Functions.NPR(), FunctSyntax.PrefixOnly, false));
            dictionary.Add(new FunctionToken("ncr", MinorType.Function, SpecificType.Function, new Functions.NCR(), FunctSyntax.PrefixOnly, false));
            dictionary.Add(new FunctionToken("fib", MinorType.Function, SpecificType.Function, new Functions.Fibonacci(), FunctSyntax.PrefixOnly, false));
            dictionary.Add(new FunctionToken("max", MinorType.Function, SpecificType.Function, new Functions.Max(), FunctSyntax.PrefixOnly, false));
            dictionary.Add(new FunctionToken("min", MinorType.Function, SpecificType.Function, new Functions.Min(), FunctSyntax.PrefixOnly, false));
            dictionary.Add(new FunctionToken("exp", MinorType.Function, SpecificType.Function, new Functions.Exp(), FunctSyntax.PrefixOnly, false));
            dictionary.Add(new FunctionToken("prime", MinorType.Function, SpecificType.Function, new Functions.IsPrime(), FunctSyntax.PrefixOnly, false));
            dictionary.Add(new FunctionToken("isprime", MinorType.Function, SpecificType.Function, new Functions.IsPrime(), FunctSyntax.PrefixOnly, false));
            dictionary.Add(new FunctionToken("change", MinorType.Function, SpecificType.Function, new Functions.AmountOfChange(), FunctSyntax.PrefixOnly, false));
            dictionary.Add(new FunctionToken("amountofchange", MinorType.Function, SpecificType.Function, new Functions.AmountOfChange(), FunctSyntax.PrefixOnly, false));
            // Prefix-call forms of the two percentage phrases from LoadOperators, built with 1
            // instead of 6. Because they have no spaces they do not collide with the phrase forms.
            dictionary.Add(new FunctionToken("iswhatpercentof", MinorType.Function, SpecificType.Function, new IsWhatPercentOf(1), FunctSyntax.PrefixOnly, false));
            dictionary.Add(new FunctionToken("percentofwhatis", MinorType.Function, SpecificType.Function, new OfWhatIs(1), FunctSyntax.PrefixOnly, false));
            // "summation", "sumloop" and "∑" all build Summation, and "productloop" and "∏" both
            // build ProductLoop.
            dictionary.Add(new FunctionToken("summation", MinorType.Function, SpecificType.Function, new Summation(), FunctSyntax.PrefixOnly, false));
            dictionary.Add(new FunctionToken("sumloop", MinorType.Function, SpecificType.Function, new Summation(), FunctSyntax.PrefixOnly, false));
            dictionary.Add(new FunctionToken("∑", MinorType.Function, SpecificType.Function, new Summation(), FunctSyntax.PrefixOnly, false));
            dictionary.Add(new FunctionToken("productloop", MinorType.Function, SpecificType.Function, new ProductLoop(), FunctSyntax.PrefixOnly, false));
            dictionary.Add(new FunctionToken("∏", MinorType.Function, SpecificType.Function, new ProductLoop(), FunctSyntax.PrefixOnly, false));

            // Both entries are tagged SpecificType.Ambiguous. "to type" starts with "to" and "what
            // is" ends with "is", and LoadOther registers each of those single words as its own
            // entry, so the phrase and the single word exist side by side in the dictionary.
            dictionary.Add(new FunctionToken("to type", MinorType.Suffix, SpecificType.Ambiguous, new QuantityTypeFromUnit(), FunctSyntax.SuffixOnly, false));
            dictionary.Add(new FunctionToken("what is", MinorType.Prefix, SpecificType.Ambiguous, new WhatIs(), FunctSyntax.PrefixOnly, false));
        }
        //LoadNoteionConversion() - array of names for conversion to levels of notation
        public static void LoadNotationConversion(NamedTokenDictionary dictionary)
        {
            // Each phrase maps to a SpecificType naming the target notation, and TokenFactory
            // builds the token. The variants are listed one by one rather than composed, so
            // fraction, percent and decimal accept "as", "to" and "in"; "percentage" accepts only
            // "as" and "to"; and "scientific" and "words" accept only "in" and "to".
            dictionary.Add(TokenFactory.NotationConversionToken("as fraction", SpecificType.ConvertToFraction));
            dictionary.Add(TokenFactory.NotationConversionToken("to fraction", SpecificType.ConvertToFraction));
            dictionary.Add(TokenFactory.NotationConversionToken("in fraction", SpecificType.ConvertToFraction));
            dictionary.Add(TokenFactory.NotationConversionToken("as percent", SpecificType.ConvertToPercentage));
            dictionary.Add(TokenFactory.NotationConversionToken("to percent", SpecificType.ConvertToPercentage));
            dictionary.Add(TokenFactory.NotationConversionToken("in percent", SpecificType.ConvertToPercentage));
            dictionary.Add(TokenFactory.NotationConversionToken("as percentage", SpecificType.ConvertToPercentage));
            dictionary.Add(TokenFactory.NotationConversionToken("to percentage", SpecificType.ConvertToPercentage));
            // "scientific" alone and "scientific notation" lead to two different SpecificTypes
            // (ConvertToScientificNotation and ConvertToScientificNotation2), so the longer phrase
            // is not just an alias of the shorter one.
            dictionary.Add(TokenFactory.NotationConversionToken("in scientific", SpecificType.ConvertToScientificNotation));
            dictionary.Add(TokenFactory.NotationConversionToken("to scientific", SpecificType.ConvertToScientificNotation));
            dictionary.Add(TokenFactory.NotationConversionToken("in scientific notation", SpecificType.ConvertToScientificNotation2));
            dictionary.Add(TokenFactory.NotationConversionToken("to scientific notation", SpecificType.ConvertToScientificNotation2));
            dictionary.Add(TokenFactory.NotationConversionToken("in words", SpecificType.ConvertToWords));
            dictionary.Add(TokenFactory.NotationConversionToken("to words", SpecificType.ConvertToWords));
            // "as/to/in decimal" is a notation conversion, while the bare word "decimal" is
            // registered in LoadNumberBases as radix 10. The two are separate entries with
            // different token kinds.
            dictionary.Add(TokenFactory.NotationConversionToken("as decimal", SpecificType.ConvertToDecimal));
            dictionary.Add(TokenFactory.NotationConversionToken("to decimal", SpecificType.ConvertToDecimal));
            dictionary.Add(TokenFactory.NotationConversionToken("in decimal", SpecificType.ConvertToDecimal));
            // "base" here means base units: "in base" and "to base" lead to ConvertToBaseUnits,
            // not to a number base such as hex. The "base units" phrases are longer spellings of
            // the same conversion.
            dictionary.Add(TokenFactory.NotationConversionToken("as base", SpecificType.ConvertToBaseUnits));
            dictionary.Add(TokenFactory.NotationConversionToken("to base", SpecificType.ConvertToBaseUnits));
            dictionary.Add(TokenFactory.NotationConversionToken("in base", SpecificType.ConvertToBaseUnits));
            dictionary.Add(TokenFactory.NotationConversionToken("as base units", SpecificType.ConvertToBaseUnits));
            dictionary.Add(TokenFactory.NotationConversionToken("to base units", SpecificType.ConvertToBaseUnits));
            dictionary.Add(TokenFactory.NotationConversionToken("in base units", SpecificType.ConvertToBaseUnits));
        }
        //loadprefixes() - loads prefixes values such as turning kilo to 1000
        public static void LoadPrefixes(NamedTokenDictionary dictionary)
        {
            // Each prefix becomes a scalar token carrying a double factor. The decimal prefixes
            // run from 10 (deca) up to 1e24 (yotta). Positive powers of ten are stored exactly,
            // but the fractional ones below are not; for example, 0.1 is stored as the nearest
            // double, about 0.1000000000000000055.
            dictionary.Add(TokenFactory.ScalarPrefix("deca", 10.0));
            dictionary.Add(TokenFactory.ScalarPrefix("hecto", 100.0));
            dictionary.Add(TokenFactory.ScalarPrefix("kilo", 1000.0));
            dictionary.Add(TokenFactory.ScalarPrefix("mega", 1000000.0));
            dictionary.Add(TokenFactory.ScalarPrefix("giga", 1000000000.0));
            dictionary.Add(TokenFactory.ScalarPrefix("tera", 1000000000000.0));
            dictionary.Add(TokenFactory.ScalarPrefix("peta", 1000000000000000.0));
            dictionary.Add(TokenFactory.ScalarPrefix("exa", 1000000000000000000.0));
            // The ".0" on these literals makes them doubles. Written without it, 1e21 and 1e24
            // exceed ulong's maximum of about 1.8e19, and an integer literal that large does not
            // compile.
            dictionary.Add(TokenFactory.ScalarPrefix("zetta", 1000000000000000000000.0));
            dictionary.Add(TokenFactory.ScalarPrefix("yotta", 1000000000000000000000000.0));
            // Negative powers of ten, from 0.1 (deci) down to 1e-24 (yocto), mirror the positive
            // set above one for one.
            dictionary.Add(TokenFactory.ScalarPrefix("deci", 0.1));
            dictionary.Add(TokenFactory.ScalarPrefix("centi", 0.01));
            dictionary.Add(TokenFactory.ScalarPrefix("milli", 0.001));
            dictionary.Add(TokenFactory.ScalarPrefix("micro", 0.000001));
            dictionary.Add(TokenFactory.ScalarPrefix("nano", 0.000000001));
            dictionary.Add(TokenFactory.ScalarPrefix("pico", 0.000000000001));
            dictionary.Add(TokenFactory.ScalarPrefix("femto", 0.000000000000001));
            dictionary.Add(TokenFactory.ScalarPrefix("atto", 0.000000000000000001));
            dictionary.Add(TokenFactory.ScalarPrefix("zepto", 0.000000000000000000001));
            dictionary.Add(TokenFactory.ScalarPrefix("yocto", 0.000000000000000000000001));
            // Unicode has both a micro sign and a Greek small mu that look alike, and a string
            // lookup matches only the exact character. Two entries, one built from a char literal
            // and one from a string literal, both give 0.000001 so that either character resolves
            // to micro.
            dictionary.Add(TokenFactory.ScalarPrefix('μ'.ToString(), 0.000001));
            dictionary.Add(TokenFactory.ScalarPrefix("µ", 0.000001));

            // "deka" is an alternate spelling of "deca" with the same factor 10; "myria" is 10^4.
            dictionary.Add(TokenFactory.ScalarPrefix("deka", 10.0));
            dictionary.Add(TokenFactory.ScalarPrefix("myria", 10000.0));
            // Binary prefixes are powers of 1024: kibi = 2^10 = 1024, mebi = 1024^2 = 1048576,
            // gibi = 1024^3, and so on up to yobi = 2^80. Because they are powers of two, even the
            // largest is stored exactly as a double, which integer types could not hold beyond
            // 2^64.
            dictionary.Add(TokenFactory.ScalarPrefix("kibi", 1024.0));
            dictionary.Add(TokenFactory.ScalarPrefix("mebi", 1048576.0));
            dictionary.Add(TokenFactory.ScalarPrefix("gibi", 1073741824.0));
            dictionary.Add(TokenFactory.ScalarPrefix("tebi", 1099511627776.0));
            dictionary.Add(TokenFactory.ScalarPrefix("pebi", 1125899906842624.0));
            dictionary.Add(TokenFactory.ScalarPrefix("exbi", 1152921504606846976.0));
            dictionary.Add(TokenFactory.ScalarPrefix("zebi", 1180591620717411303424.0));
            dictionary.Add(TokenFactory.ScalarPrefix("yobi", 1208925819614629174706176.0));
        }
        //loadpostfixes()
        public static void LoadPostfixes(NamedTokenDictionary dictionary)
        {
            // "percent" is a plain NamedToken with MajorType.Suffix and MinorType.Percent. Unlike
            // the number words below, it carries no numeric factor here.
            dictionary.Add(new NamedToken("percent", MajorType.Suffix, MinorType.Percent, SpecificType.percent, false, false, false));
            // "k" is registered as a postfix scalar with the same 1000 factor as "kilo", and it is
            // the only entry here that passes true as ScalarPostFix's third argument.
            dictionary.Add(TokenFactory.ScalarPostFix("k", 1000.0, true));
            // Number words use the short scale: billion = 10^9, trillion = 10^12, and each step
            // above that multiplies by 1000, up to octillion = 10^27. Octillion is larger than the
            // largest metric prefix, yotta at 10^24.
            dictionary.Add(TokenFactory.NumberWord("hundred", 100.0));
            dictionary.Add(TokenFactory.NumberWord("thousand", 1000.0));
            dictionary.Add(TokenFactory.NumberWord("million", 1000000.0));
            dictionary.Add(TokenFactory.NumberWord("billion", 1000000000.0));
            dictionary.Add(TokenFactory.NumberWord("trillion", 1000000000000.0));
            dictionary.Add(TokenFactory.NumberWord("quadrillion", 1000000000000000.0));
            dictionary.Add(TokenFactory.NumberWord("quintillion", 1000000000000000000.0));
            dictionary.Add(TokenFactory.NumberWord("sextillion", 1000000000000000000000.0));
            dictionary.Add(TokenFactory.NumberWord("septillion", 1000000000000000000000000.0));
            dictionary.Add(TokenFactory.NumberWord("octillion", 1000000000000000000000000000.0));

            // Fractional number words: each hyphenated compound is listed with its own factor, for
            // example "ten-thousandth" = 0.0001 and "hundred-millionth" = 1e-8. The list stops at
            // hundred-sextillionth, 1e-23, and only the hyphenated spellings are registered.
            dictionary.Add(TokenFactory.NumberWord("tenth", 0.1));
            dictionary.Add(TokenFactory.NumberWord("hundredth", 0.01));
            dictionary.Add(TokenFactory.NumberWord("thousandth", 0.001));
            dictionary.Add(TokenFactory.NumberWord("ten-thousandth", 0.0001));
            dictionary.Add(TokenFactory.NumberWord("hundred-thousandth", 0.00001));
            dictionary.Add(TokenFactory.NumberWord("millionth", 0.000001));
            dictionary.Add(TokenFactory.NumberWord("ten-millionth", 0.0000001));
            dictionary.Add(TokenFactory.NumberWord("hundred-millionth", 0.00000001));
            dictionary.Add(TokenFactory.NumberWord("billionth", 0.000000001));
            dictionary.Add(TokenFactory.NumberWord("ten-billionth", 0.0000000001));
            dictionary.Add(TokenFactory.NumberWord("hundred-billionth", 0.00000000001));
            dictionary.Add(TokenFactory.NumberWord("trillionth", 0.000000000001));
            dictionary.Add(TokenFactory.NumberWord("ten-trillionth", 0.0000000000001));
            dictionary.Add(TokenFactory.NumberWord("hundred-trillionth", 0.00000000000001));
            dictionary.Add(TokenFactory.NumberWord("quadrillionth", 0.000000000000001));
            dictionary.Add(TokenFactory.NumberWord("ten-quadrillionth", 0.0000000000000001));
            dictionary.Add(TokenFactory.NumberWord("hundred-quadrillionth", 0.00000000000000001));
            dictionary.Add(TokenFactory.NumberWord("quintillionth", 0.000000000000000001));
            dictionary.Add(TokenFactory.NumberWord("ten-quintillionth", 0.0000000000000000001));
            dictionary.Add(TokenFactory.NumberWord("hundred-quintillionth", 0.00000000000000000001));
            dictionary.Add(TokenFactory.NumberWord("sextillionth", 0.000000000000000000001));
            dictionary.Add(TokenFactory.NumberWord("ten-sextillionth", 0.0000000000000000000001));
            dictionary.Add(TokenFactory.NumberWord("hundred-sextillionth", 0.00000000000000000000001));

            // Plural forms repeat the singular factors exactly ("tenths" and "tenth" are both
            // 0.1). A change to a singular value has to be made again on its plural, because the
            // two are separate entries.
            dictionary.Add(TokenFactory.NumberWord("tenths", 0.1));
            dictionary.Add(TokenFactory.NumberWord("hundredths", 0.01));
            dictionary.Add(TokenFactory.NumberWord("thousandths", 0.001));
            dictionary.Add(TokenFactory.NumberWord("ten-thousandths", 0.0001));
            dictionary.Add(TokenFactory.NumberWord("hundred-thousandths", 0.00001));
            dictionary.Add(TokenFactory.NumberWord("millionths", 0.000001));
            dictionary.Add(TokenFactory.NumberWord("ten-millionths", 0.0000001));
            dictionary.Add(TokenFactory.NumberWord("hundred-millionths", 0.00000001));
            dictionary.Add(TokenFactory.NumberWord("billionths", 0.000000001));
            dictionary.Add(TokenFactory.NumberWord("ten-billionths", 0.0000000001));
            dictionary.Add(TokenFactory.NumberWord("hundred-billionths", 0.00000000001));
            dictionary.Add(TokenFactory.NumberWord("trillionths", 0.000000000001));
            dictionary.Add(TokenFactory.NumberWord("ten-trillionths", 0.0000000000001));
            dictionary.Add(TokenFactory.NumberWord("hundred-trillionths", 0.00000000000001));
            dictionary.Add(TokenFactory.NumberWord("quadrillionths", 0.000000000000001));
            dictionary.Add(TokenFactory.NumberWord("ten-quadrillionths", 0.0000000000000001));
            dictionary.Add(TokenFactory.NumberWord("hundred-quadrillionths", 0.00000000000000001));
            dictionary.Add(TokenFactory.NumberWord("quintillionths", 0.000000000000000001));
            dictionary.Add(TokenFactory.NumberWord("ten-quintillionths", 0.0000000000000000001));
            dictionary.Add(TokenFactory.NumberWord("hundred-quintillionths", 0.00000000000000000001));
            dictionary.Add(TokenFactory.NumberWord("sextillionths", 0.000000000000000000001));
            dictionary.Add(TokenFactory.NumberWord("ten-sextillionths", 0.0000000000000000000001));
            dictionary.Add(TokenFactory.NumberWord("hundred-sextillionths", 0.00000000000000000000001));
        }
        //loadnumberbases() - number bases for displaying in different higher bases (hexadecimal)
        public static void LoadNumberBases(NamedTokenDictionary dictionary)
        {
            // Number-base names carry an integer radix (2, 8, 10 or 16), not a double factor. Each
            // base has a short and a long name, and both give the same radix.
            dictionary.Add(TokenFactory.NumberBaseToken("bin", 2));
            dictionary.Add(TokenFactory.NumberBaseToken("oct", 8));
            dictionary.Add(TokenFactory.NumberBaseToken("dec", 10));
            dictionary.Add(TokenFactory.NumberBaseToken("hex", 16));
            dictionary.Add(TokenFactory.NumberBaseToken("binary", 2));
            dictionary.Add(TokenFactory.NumberBaseToken("octal", 8));
            dictionary.Add(TokenFactory.NumberBaseToken("decimal", 10));
            dictionary.Add(TokenFactory.NumberBaseToken("hexidecimal", 16));
        }
        //loadtemperatureunits() - units for temperature converison
        public static void LoadTemperatureUnits(NamedTokenDictionary dictionary)
        {
            // Kelvin is the reference, with factor 1.0 and 0.0 in the next argument. Entries
            // written as symbols ("K", "°C", "C", "°F", "F") pass true in the sixth argument,
            // while full names pass false.
            dictionary.Add(TokenFactory.NewUnitToken(new Unit("Kelvin", QuantityTool.TemperatureQuantity, 1.0, 0.0, null, false, null, UnitDefinitionType.DerivedUnit)));
            dictionary.Add(TokenFactory.NewUnitToken(new Unit("K", QuantityTool.TemperatureQuantity, 1.0, 0.0, null, true, null, UnitDefinitionType.DerivedUnit)));

            // The Celsius values fit kelvin = (reading − (−273.15)) × 1.0; for example, 100 °C
            // gives 373.15 K and 0 °C gives 273.15 K. "°C" and the bare "C" are symbol aliases
            // with the same numbers.
            dictionary.Add(TokenFactory.NewUnitToken(new Unit("Celsius", QuantityTool.TemperatureQuantity, 1.0, -273.15, null, false, null, UnitDefinitionType.DerivedUnit)));
            dictionary.Add(TokenFactory.NewUnitToken(new Unit("°C", QuantityTool.TemperatureQuantity, 1.0, -273.15, null, true, null, UnitDefinitionType.DerivedUnit)));
            dictionary.Add(TokenFactory.NewUnitToken(new Unit("C", QuantityTool.TemperatureQuantity, 1.0, -273.15, null, true, null, UnitDefinitionType.DerivedUnit)));

            // 0.55555555555555556 is 5/9, the size of one Rankine or Fahrenheit degree in kelvins.
            // Rankine has no offset. Fahrenheit adds −459.67, so kelvin = (reading + 459.67) ×
            // 5/9; for example, 32 °F gives 491.67 × 5/9 = 273.15 K and 212 °F gives 373.15 K.
            dictionary.Add(TokenFactory.NewUnitToken(new Unit("Rankine", QuantityTool.TemperatureQuantity, 0.55555555555555556, 0.0, null, false, null, UnitDefinitionType.DerivedUnit)));
            dictionary.Add(TokenFactory.NewUnitToken(new Unit("Fahrenheit", QuantityTool.TemperatureQuantity, 0.55555555555555556, -459.67, null, false, null, UnitDefinitionType.DerivedUnit)));
            dictionary.Add(TokenFactory.NewUnitToken(new Unit("°F", QuantityTool.TemperatureQuantity, 0.55555555555555556, -459.67, null, true, null, UnitDefinitionType.DerivedUnit)));
            dictionary.Add(TokenFactory.NewUnitToken(new Unit("F", QuantityTool.TemperatureQuantity, 0.55555555555555556, -459.67, null, true, null, UnitDefinitionType.DerivedUnit)));
        }
        //loadcurrencyunits()
        public static void LoadCurrencyUnits(NamedTokenDictionary dictionary)
        {
            // Money units use a seven-argument Unit constructor that has no slot for the offset
            // the temperature units pass. Factors are relative to dollar = 1.0, so 4 quarters = 4
            // × 0.25 = 1.0 dollar and 20 nickels = 1.0 dollar. Singular and plural spellings are
            // separate entries with equal factors. Since the factors are doubles, 0.10 and 0.01
            // are not stored exactly; in double arithmetic, 3 × 0.1 is 0.30000000000000004.
            dictionary.Add(TokenFactory.NewUnitToken(new Unit("dollar", QuantityTool.MoneyQuantity, 1.0, null, null, false, UnitDefinitionType.DerivedUnit)));
            dictionary.Add(TokenFactory.NewUnitToken(new Unit("dollars", QuantityTool.MoneyQuantity, 1.0, null, null, false, UnitDefinitionType.DerivedUnit)));
            dictionary.Add(TokenFactory.NewUnitToken(new Unit("penny", QuantityTool.MoneyQuantity, 0.01, null, null, false, UnitDefinitionType.DerivedUnit)));
            dictionary.Add(TokenFactory.NewUnitToken(new Unit("pennies", QuantityTool.MoneyQuantity, 0.01, null, null, false, UnitDefinitionType.DerivedUnit)));
            dictionary.Add(TokenFactory.NewUnitToken(new Unit("nickel", QuantityTool.MoneyQuantity, 0.05, null, null, false, UnitDefinitionType.DerivedUnit)));
            dictionary.Add(TokenFactory.NewUnitToken(new Unit("nickels", QuantityTool.MoneyQuantity, 0.05, null, null, false, UnitDefinitionType.DerivedUnit)));
            dictionary.Add(TokenFactory.NewUnitToken(new Unit("dime", QuantityTool.MoneyQuantity, 0.10, null, null, false, UnitDefinitionType.DerivedUnit)));
            dictionary.Add(TokenFactory.NewUnitToken(new Unit("dimes", QuantityTool.MoneyQuantity, 0.10, null, null, false, UnitDefinitionType.DerivedUnit)));
            dictionary.Add(TokenFactory.NewUnitToken(new Unit("quarter", QuantityTool.MoneyQuantity, 0.25, null, null, false, UnitDefinitionType.DerivedUnit)));
            dictionary.Add(TokenFactory.NewUnitToken(new Unit("quarters", QuantityTool.MoneyQuantity, 0.25, null, null, false, UnitDefinitionType.DerivedUnit)));
        }
        //loadother() - all other things that dont fit in other categories
        public static void LoadOther(NamedTokenDictionary dictionary)
        {
            // "to" and "in" are generic conversion tokens tagged SpecificType.Ambiguous. Many
            // longer entries begin with the same words ("to fraction", "in words", "to type", "in
            // base units"), and those are separate dictionary names, not combinations of these
            // two.
            dictionary.Add(TokenFactory.ConversionToken("to", SpecificType.Ambiguous));
            dictionary.Add(TokenFactory.ConversionToken("in", SpecificType.Ambiguous));
            // "null" and "nothing" are two spellings of the same null token (MajorType.Null,
            // SpecificType.Null).
            dictionary.Add(new NamedToken("null", MajorType.Null, MinorType.nullValue, SpecificType.Null, false, false, false));
            dictionary.Add(new NamedToken("nothing", MajorType.Null, MinorType.nullValue, SpecificType.Null, false, false, false));
            // "=" and the word "is" both produce an EqualSign token. "is" also appears inside the
            // phrases "what is", "of what is" and "is what percent of", which are registered as
            // separate function tokens.
            dictionary.Add(new NamedToken("=", MajorType.Other, MinorType.Equal, SpecificType.EqualSign, false, false, false));
            dictionary.Add(new NamedToken("is", MajorType.Other, MinorType.Equal, SpecificType.EqualSign, false, false, false));
        }
        //loadstringfunctions() - functions that act on strings instead of numbers
        public static void LoadStringFunctions(NamedTokenDictionary dictionary)
        {
        }
    }
}
