/*
 * Declares the shared vocabulary of the math engine: byte-, short- and int-backed enums that
 * classify angle units, tokens, functions, operators, output formats, plot settings, physical
 * quantities and unit systems, plus KeySymbols, a static class of char constants for operator,
 * punctuation, Greek and currency characters. Nothing here holds state or runs logic. Each enum's
 * members take consecutive values from 0 in declaration order unless a value is set explicitly.
 * The many "= Member" entries are aliases that share a value rather than new members. Reordering
 * or inserting a member changes the numbers that casts and stored values see.
 */
using System;
using System.Collections.Generic;

namespace MathEngine
{
    /// <summary>
    /// Radian through PiRadians take 0 to 4 and the plural and short names below are aliases, so
    /// AngleUnit.Turns == AngleUnit.Revolution is true and default(AngleUnit) is Radian.
    /// </summary>
    public enum AngleUnit : byte
    {
        Radian,
        Degree,
        Gradian,
        Revolution,
        PiRadians,
        /// <summary>
        /// Because an alias shares its target's value, Enum.ToString on that value may return
        /// either name, so code must not rely on getting back the alias it stored.
        /// </summary>
        Radians = Radian,
        Degrees = Degree,
        Grads = Gradian,
        Turns = Revolution,
        Pi = PiRadians,
    }
    /// <summary>
    /// No underlying type is given, so this enum is int-backed, unlike most here; Left is 0 and
    /// therefore the default.
    /// </summary>
    public enum Associativity
    {
        Left,
        Right
    }
    /// <summary>
    /// AxisLayoutX and AxisLayoutY both use 0 for Center and 2 for Custom, but their middle members
    /// differ (BottomAlign against LeftAlign), so casting one to the other by number changes the
    /// meaning of 1.
    /// </summary>
    public enum AxisLayoutX : byte
    {
        Center,
        BottomAlign,
        Custom
    }
    public enum AxisLayoutY : byte
    {
        Center,
        LeftAlign,
        Custom
    }
    /// <summary>
    /// Seven categories valued 0 to 6; default(Category) is Math.
    /// </summary>
    public enum Category : byte
    {
        Math,
        Geometry,
        Physics,
        Nuclear,
        Biology,
        Chemistry,
        Money
    }
    /// <summary>
    /// None is 0, so a zeroed or default Currency means no currency rather than Dollar.
    /// </summary>
    public enum Currency : byte
    {
        None,
        Dollar,
        Euro,
        Bitcoin
    }
    /// <summary>
    /// Eight kinds valued from MathOperation 0 to Unit 7 in declaration order.
    /// </summary>
    public enum DictionaryTokenType : byte
    {
        MathOperation,
        BitwiseOperation,
        LogicOperations,
        FunctionHardcoded,
        MetricPrefix,
        Postfix,
        Constants,
        Unit
    }
    /// <summary>
    /// Only two distinct values exist, Standard 0 and Graphing 1; Precision is an alias of
    /// Graphing, so a test for Precision also matches Graphing.
    /// </summary>
    public enum EvalMode : byte
    {
        Standard,
        Graphing,
        Precision = Graphing,
    }
    /// <summary>
    /// Four distinct values, FunctionNotation 0, PrefixNotation 1, PostfixNotation 2 and
    /// InfixNotation 3; the seven names after them are aliases, e.g. UnaryRight and SuffixOnly both
    /// equal 2.
    /// </summary>
    public enum FunctSyntax : byte
    {
        FunctionNotation,
        PrefixNotation,
        PostfixNotation,
        InfixNotation,
        PrefixOnly = PrefixNotation,
        UnaryLeft = PrefixNotation,
        InfixOnly = InfixNotation,
        Binary = InfixNotation,
        Infix = InfixNotation,
        SuffixOnly = PostfixNotation,
        UnaryRight = PostfixNotation,
    }
    /// <summary>
    /// Byte-backed with 40 distinct values, Add 0 through getexponent 39; every member after
    /// getexponent is an alias of an earlier one.
    /// </summary>
    public enum FunctionName : byte
    {
        // First 12 Math Operator Functions are Primary Functions
        Add,
        /// <summary>
        /// The twelve primary members run from Add 0 to CubeRoot 11.
        /// </summary>
        Subtract,
        Multiply,
        Divide,
        Modulo,
        Remainder, // For Numbers/Scalars only
        Exponentiation,
        Negation,
        Factorial,
        Percentage,
        SquareRoot,
        CubeRoot,
        LogN,
        Log2,
        Log10,
        Sin,
        Cos,
        Tan,
        Csc,
        Sec,
        Cot,
        WhatIs,
        /// <summary>
        /// Unspecified is 22, and Unknown, Undefined and None below are aliases of it, so all four
        /// names compare equal.
        /// </summary>
        Unspecified,
        On,
        FROM_OF,
        SPECIALTY,
        inrange,
        isprime,
        atan,
        atanh,
        cosh,
        coth,
        csch,
        sech,
        sinh,
        tanh,
        abs,
        fib,
        gamma,
        getexponent,
        _EXP = Exponentiation,
        Unknown = Unspecified,
        Undefined = Unspecified,
        None = Unspecified,
        /// <summary>
        /// C# names are case-sensitive, so these lowercase names are separate identifiers aliasing
        /// the capitalized trig members; sin == Sin holds because both are 15.
        /// </summary>
        sin = Sin,
        cos = Cos,
        tan = Tan,
        sec = Sec,
        csc = Csc,
        cot = Cot,
        /// <summary>
        /// _ULTIMATEFMOD equals Modulo (4), just as _EXP above equals Exponentiation (6).
        /// </summary>
        _ULTIMATEFMOD = Modulo,
    }
    /// <summary>
    /// Four values, Dictionary 0 to Conversion 3.
    /// </summary>
    public enum GeneralTokenType : byte
    {
        Dictionary,
        Literal,
        Scope,
        Conversion
    }
    /// <summary>
    /// Every field is a const char, so the compiler copies each value into the code that uses it; a
    /// change here reaches another assembly only after that assembly is rebuilt.
    /// </summary>
    public static class KeySymbols
    {
        //Symbol Constants
        public const char Asterisk = '*';
        public const char Bash = '!';
        public const char Caret = '^';
        /// <summary>
        /// Obelus holds the same character as Divide2 below, and Colon the same as Divide3, so a
        /// test against either name matches the same input.
        /// </summary>
        public const char Obelus = '÷';
        public const char ForwardSlash = '/';
        public const char BackwardSlash = '\\';
        public const char Cross = '+';
        public const char Hyphen = '-';
        public const char EnDash = '–';
        public const char EmDash = '—';
        public const char DoubleHyphen = '=';
        public const char Percent = '%';
        public const char Hash = '#';
        public const char Comma = ',';
        public const char Colon = ':';
        public const char SemiColon = ';';
        public const char Bullet = '⋅';
        public const char LargeBullet = '•';
        public const char Dot = '.';
        public const char Ampersand = '&';
        public const char AtSign = '@';
        public const char Tilde = '~';
        public const char CurlyApostrophe = '’';
        public const char Apostrophe = '\'';
        public const char DoubleQuote = '"';
        public const char Underscore = '_';
        public const char VerticalBar = '|';
        public const char LeftDoubleGuillemet = '«';
        public const char RightDoubleGuillemet = '»';
        public const char LeftGuillemet = '‹';
        public const char RightGuillemet = '›';
        public const char Ellipsis = '…';
        public const char Degree = '°';
        public const char GraveAccent = '`';
        public const char TripleBar = '≡';
        public const char Lemniscate = '∞';
        public const char SquareRoot = '√';
        public const char HyphenSuperscript = '⁻';
        public const char CrossSuperscript = '⁺';
        public const char CurvedBracketLeft = '(';
        public const char CurvedBracketRight = ')';
        public const char CurlyBracketLeft = '{';
        public const char CurlyBracketRight = '}';
        public const char SquareBracketLeft = '[';
        public const char SquareBracketRight = ']';
        public const char AngleBracketLeft = '<';
        public const char AngleBracketRight = '>';
        public const char Dagger = '†';
        public const char InvertedBash = '¡';
        /// <summary>
        /// Circumflex is the modifier letter 'ˆ', a different char from Caret '^', so a comparison
        /// against one does not match the other.
        /// </summary>
        public const char Circumflex = 'ˆ';
        public const char Diaeresis = '¨';
        public const char BrokenBar = '¦';
        public const char UpperAlpha = 'Α';
        public const char UpperBeta = 'Β';
        public const char UpperGamma = 'Γ';
        public const char UpperDelta = 'Δ';
        public const char UpperEpsilon = 'Ε';
        public const char UpperZeta = 'Ζ';
        public const char UpperEta = 'Η';
        public const char UpperTheta = 'Θ';
        public const char UpperIota = 'Ι';
        public const char UpperKappa = 'Κ';
        public const char UpperLambda = 'Λ';
        public const char UpperNu = 'Ν';
        public const char UpperMu = 'Μ';
        public const char UpperXi = 'Ξ';
        public const char UpperOmicron = 'Ο';
        public const char UpperPi = 'Π';
        public const char UpperRho = 'Ρ';
        public const char UpperSigma = 'Σ';
        public const char UpperTau = 'Τ';
        public const char UpperUpsilon = 'Υ';
        public const char UpperPhi = 'Φ';
        public const char UpperChi = 'Χ';
        public const char UpperPsi = 'Ψ';
        public const char UpperOmega = 'Ω';
        public const char LowerAlpha = 'α';
        public const char LowerBeta = 'β';
        public const char LowerGamma = 'γ';
        public const char LowerDelta = 'δ';
        public const char LowerEpsilon = 'ε';
        public const char LowerZeta = 'ζ';
        public const char LowerEta = 'η';
        public const char LowerTheta = 'θ';
        public const char LowerIota = 'ι';
        public const char LowerKappa = 'κ';
        public const char LowerLambda = 'λ';
        public const char LowerMu = 'μ';
        public const char LowerNu = 'ν';
        public const char LowerXi = 'ξ';
        public const char LowerOmicron = 'ο';
        public const char LowerPi = 'π';
        public const char LowerRho = 'ρ';
        public const char LowerSigma = 'σ';
        public const char LowerSigma2 = 'ς';
        public const char LowerTau = 'τ';
        public const char LowerUpsilon = 'υ';
        public const char LowerPhi = 'φ';
        public const char LowerChi = 'χ';
        public const char LowerPsi = 'ψ';
        public const char LowerOmega = 'ω';
        public const char QuestionMark = '?';
        public const char InvertedQuestionMark = '¿';
        public const char USDollar = '$';
        public const char CentSign = '¢';
        /// <summary>
        /// MexicoPeso repeats USDollar's '$' and JapaneseYen repeats ChineseYuan's '¥'; since
        /// switch case labels must be distinct, two constants with the same character cannot both
        /// label cases in one switch.
        /// </summary>
        public const char MexicoPeso = '$';
        public const char Euro = '€';
        public const char UKPound = '£';
        public const char Bitcoin = '฿';
        public const char Bitcoin2 = 'Ƀ';
        public const char ChineseYuan = '¥';
        public const char JapaneseYen = '¥';
        public const char GenericCurrencySign = '¤';
        public const char OneHalf = '½';

        //Math Operator Constants
        public const char Add = '+';
        /// <summary>
        /// Subtract, Negate and NegativeSign all hold '-', the same as Hyphen, while Subtract2 and
        /// Negate2 hold the same character as EmDash.
        /// </summary>
        public const char Subtract = '-';
        public const char Multiply = '*';
        public const char Divide = '/';
        public const char Exponentiate = '^';
        /// <summary>
        /// Multiply2 to Multiply5 give alternative multiplication characters; Multiply4 and
        /// Multiply5 are the same chars as Bullet and LargeBullet.
        /// </summary>
        public const char Multiply2 = '×';
        public const char Multiply3 = '∗';
        public const char Multiply4 = '⋅';
        public const char Multiply5 = '•';
        public const char Divide2 = '÷';
        public const char Divide3 = ':';
        public const char Subtract2 = '—';
        public const char Negate = '-';
        public const char Negate2 = '—';
        public const char Factorial = '!';
        public const char Percentage = '%';

        //Comparator Constants
        public const char Equal = '=';
        //Sign Constants
        public const char NegativeSign = '-';

        //Punctuation
        public const char Delimiter = ',';
        /// <summary>
        /// Delimiter and HardDelimiter equal Comma and SemiColon, and VectorBracketLeft/Right below
        /// equal AngleBracketLeft/Right, so '&lt;' and '&gt;' carry both meanings.
        /// </summary>
        public const char HardDelimiter = ';';
        public const char VectorBracketLeft = '<';
        public const char VectorBracketRight = '>';
        /// <summary>
        /// NewLine and CarriageReturn are separate chars, so text with \r\n line endings contains
        /// both.
        /// </summary>
        public const char NewLine = '\n';
        public const char CarriageReturn = '\r';

    }
    /// <summary>
    /// Normal 0 is the default, then Super 1 and Sub 2.
    /// </summary>
    public enum LinePlacement : byte
    {
        Normal,
        Super,
        Sub
    }
    /// <summary>
    /// Eight values, Expression 0 to Empty 7; MathLineType below gives different numbers to the
    /// same names, e.g. Comment is 6 here and 5 there, so the two must not be cast into each other.
    /// </summary>
    public enum LineType : byte
    {
        Expression,
        Summation,
        Graph,
        TimeExpression,
        FunctionDefinition,
        VariableAssignment,
        Comment,
        Empty
    };
    /// <summary>
    /// Declared int-backed, so it takes four bytes where the byte enums take one; None is 0 and
    /// LIST is 18.
    /// </summary>
    public enum MajorType : int
    {
        None,
        Function,
        Data,
        Structure,
        Suffix,
        Comment,
        Unit,
        QuantityType,
        NumberBase,
        Identifier,
        Special,
        Unknown,
        Other,
        Null,
        Whitespace,
        NumberWord,
        VARIABLE,
        SYSTEM_CONSTANT,
        LIST,
    }
    /// <summary>
    /// BigData and Data alias LoopExpression (1) and Expression (0), leaving eight distinct values,
    /// 0 to 7.
    /// </summary>
    public enum MathLineType : byte
    {
        Expression,
        LoopExpression,
        FunctionDefinition,
        VariableAssignment,
        Setting,
        Comment,
        Empty,
        Bad,
        BigData = LoopExpression,
        Data = Expression,
    }
    /// <summary>
    /// Values are declaration positions, Hecto 0 to Yotta 8 and Centi 9 to Yocto 17, not powers of
    /// ten, so no scale factor can be read from the number.
    /// </summary>
    public enum MetricPrefix : byte
    {
        // LARGE METRIC PREFIXES
        Hecto,
        Kilo,
        Mega,
        Giga,
        Tera,
        Peta,
        Exa,
        Zeta,
        Yotta,

        // SMALL METRIC PREFIXES
        Centi,
        Milli,
        Micro,
        Nano,
        Pico,
        Femto,
        Atto,
        Zepto,
        Yocto
    }
    /// <summary>
    /// Byte-backed with distinct values from None 0 through Warning 39, followed by aliases such as
    /// Infix for BinaryOperator.
    /// </summary>
    public enum MinorType : byte
    {
        // Functions
        None,
        FunctionNotation,
        BinaryOperator,
        UnaryOperatorRight,
        UnaryOperatorLeft,
        Prefix,
        Postfix,
        Relation, //IE = or <=
        Conversion,
        NotationConversion,
        Assignment,
        PhysicsUnit,
        PhysicalQuantityType,
        OtherUnit,
        NumberBase,
        Quali,
        Quanta,
        Bracket,
        Delimiter,
        Variable,
        Constant,
        ReservedVariable,
        String,
        Other,
        Null,
        Whitespace,
        Number,
        SpecialNumber,
        Percent,
        Unknown,
        Custom,
        Commands,
        Favorites,
        Modes,
        Statistics,
        QMath,
        CurrencyConversion,
        UnitConversion,
        Error,
        Warning,
        /// <summary>
        /// Suffix aliases UnaryOperatorRight (3) while Prefix is its own member (5), and Equal
        /// aliases Assignment (10), not Relation (7).
        /// </summary>
        Infix = BinaryOperator,
        Function = FunctionNotation,
        Suffix = UnaryOperatorRight,
        Unit = PhysicsUnit,
        QunitType = PhysicalQuantityType,
        StructOpen = Bracket,
        nullValue = Null,
        Equal = Assignment,
        UserVariable = Variable,
        ConstantString = Constant,
    }
    /// <summary>
    /// Three node kinds valued 0 to 2.
    /// </summary>
    public enum NodeType : byte
    {
        LibNode,
        TokenNode,
        TokenLibRefNode
    }
    /// <summary>
    /// The four bases carry their radix as value, so (int)NumberBase.Hex is 16 and can be passed as
    /// a radix such as Convert.ToString's toBase; no member is 0, so default(NumberBase) matches no
    /// name.
    /// </summary>
    public enum NumberBase : int
    {
        Hex = 16,
        Dec = 10,
        Oct = 8,
        Bin = 2,
        Other = 3
    }
    /// <summary>
    /// Raw 0 is the default.
    /// </summary>
    public enum OutputFormat : byte
    {
        Raw,
        Scientific,
        Readible,
        Custom

    }
    /// <summary>
    /// Unspecified 0 is the default and is distinct from Decimal 1; Scientific 4 and Scientific2 5
    /// are separate values.
    /// </summary>
    public enum OutputNotation : byte
    {
        Unspecified,
        Decimal,
        Fraction,
        Percentage,
        Scientific,
        Scientific2,
        Words,
        BaseUnits
    }
    /// <summary>
    /// Six values, Standard 0 to NumberBase 5.
    /// </summary>
    public enum OutputType : byte
    {
        Standard,
        UnitPhysics,
        UnitCurrency,
        UnitOther,
        Percentage,
        NumberBase
    }
    /// <summary>
    /// None 0 is the default.
    /// </summary>
    public enum Packaged : byte
    {
        None,
        Variable,
        Constant,
        ParameterVariable
    }
    /// <summary>
    /// Only four distinct values exist, Unary 0, Binary 1, Tertiary 2 and Variable 3; every other
    /// name is an alias of one of them, so comparing against an alias equals comparing against its
    /// target.
    /// </summary>
    public enum ParamAmount : byte
    {
        Unary,
        Binary,
        Tertiary,
        Variable,
        Two = Binary,
        _2 = Binary,
        DYADIC = Binary,
        Double = Binary,
        One = Unary,
        _1 = Unary,
        MONAD = Unary,
        Zero = Unary,
        POLYAD = Variable,
        POLAD = Variable,
        
    }
    /// <summary>
    /// Four distinct values, Sequence 0 to Same 3; aliases such as RedGreen (0) and NoDraw (3)
    /// share them, so PlotColor.NoDraw == PlotColor.Same is true.
    /// </summary>
    public enum PlotColor : byte
    {
        Sequence,
        Random,
        Black,
        Same,
        ByTraceSequence = Sequence,
        SameColor = Black,
        NoDraw = Same,
        RedGreen = Sequence,
        ViolentBlack = Black,
    }
    public enum PlotStyle : byte
    {
        Points,
        Lines,
        Both,
        Line = Lines,
        Continuous = Lines,
        Discrete = Points,
    }
    /// <summary>
    /// Short-backed; values follow declaration order from Parenthesis 0 to Addition 7, so comparing
    /// two members numerically follows that order, with ImplicitMultiplication (5) between Negation
    /// (4) and Multiplication (6).
    /// </summary>
    public enum Precendence : short
    {
        Parenthesis,
        Functions,
        Factorial,
        Exponentiation,
        Negation,
        ImplicitMultiplication, //For Lack of better name
        Multiplication,
        Addition
    }
    /// <summary>
    /// Six stages valued in declaration order, Lexed 0 to Evaluated 5.
    /// </summary>
    public enum ProcessType : byte
    {
        Lexed,
        Cleaned,
        Refined,
        Injected,
        Chained,
        Evaluated
    }
    /// <summary>
    /// Unspecified 0 is the default.
    /// </summary>
    public enum QuantityCategory : byte
    {
        Unspecified,
        Photometry,
        Radiometry,
        Spectroscopy
    }
    /// <summary>
    /// Byte-backed with 120 members valued 0 to 119; the underscore names such as _Compliance and
    /// _Jolt are separate members with their own values, not aliases, and Unspecified 117, Unknown
    /// 118 and None 119 come last, so default(QuantityType) is Second_Moment_of_Area.
    /// </summary>
    public enum QuantityType : byte
    {
        Second_Moment_of_Area,
        Absement,
        Acceleration,
        Acoustic_Impedance,
        Action,
        Amount_of_Substance,
        Angle,
        Angular_Acceleration,
        Angular_Displacement,
        Angular_Momentum,
        Angular_Velocity,
        Area,
        Area_Density,
        Capacitance,
        Catalytic_Activity_Concentration,
        Chemical_Potential,
        Crackle,
        Current_Density,
        Density,
        Diffusion_Flux,
        Dynamic_Viscosity,
        Electric_Charge,
        Electric_Charge_Density,
        Electric_Conductance,
        Electric_Conductivity,
        Electric_Current,
        Electric_Dipole_Moment,
        Electric_Displacement_Field,
        Electric_Field_Strength,
        Electric_Potential,
        Electric_Resistance,
        Electric_Resistivity,
        Electron_Mobility,
        Energy,
        Energy_Density,
        Energy_Flux,
        Entropy,
        Flexibility,
        _Compliance,
        Force,
        Frequency,
        Frequency_Drift,
        Fuel_Efficiency,
        Illuminance,
        Inductance,
        Information,
        Information_Flow,
        Intensity,
        Jerk,
        _Jolt,
        Jounce,
        _Snap,
        Length,
        Linear_Density,
        Luminance,
        Luminous_Efficacy,
        Luminous_Energy_Density,
        Luminous_Exposure,
        Luminous_Flux,
        Luminous_Intensity,
        Magnetic_Field_Strength,
        Magnetic_Flux,
        Magnetic_Flux_Density,
        Magnetic_Helicity,
        Magnetic_Moment,
        Mass,
        Mass_Attenuation_Coefficient,
        Mass_Flow_Rate,
        Mass_Flux,
        Molality,
        _Molal_Concentration,
        Molar_Attenuation_Coefficient,
        Molar_Concentration,
        _Molarity,
        Molar_Energy,
        Molar_Entropy,
        Molar_Flow_Rate,
        Molar_Mass,
        Molar_Volume,
        Moment_of_Inertia,
        Momentum_Flux,
        Momentum,
        Money,
        Money_Flow,
        Permeability,
        Permittivity,
        Pop,
        Power,
        Pressure,
        Radiance,
        Radiant_Exposure,
        Radiant_Intensity,
        Radiation_Exposure,
        Reaction_Rate,
        Solid_Angle,
        Sound_Exposure,
        Specific_Acoustic_Impedance,
        Specific_Energy,
        Specific_Heat_Capacity,
        Specific_Power,
        Specific_Volume,
        Spectral_Exposure_In_Frequency,
        Spectral_Flux_In_Frequeny,
        Spectral_Flux_In_Wavelength,
        Spectral_Flux_Density,
        Spectral_Intensity_In_Frequency,
        Spectral_Intensity_In_Wavelength,
        Spectral_Radiance_In_Frequency,
        Spectral_Radiance_In_Wavelength,
        Temperature,
        Thermal_Conductivity,
        Time,
        Torque,
        Velocity,
        Volume,
        Volumetric_Flow_Rate,
        Wavenumber,
        Unspecified,
        Unknown,
        None
    }
    /// <summary>
    /// Unspecified 0 is the default.
    /// </summary>
    public enum QuantityValueType : byte
    {
        Unspecified,
        Scalar,
        Vector,
        Tensor
    }
    /// <summary>
    /// Unknown aliases Unspecified (7) and NUMBER aliases Number (0), leaving eleven distinct
    /// values.
    /// </summary>
    public enum ReturnType : byte
    {
        Number,
        Qunit,
        Unit,
        PhysicalQuantity,
        Color,
        String,
        Various,
        Unspecified,
        Aggregate,
        SameAsInput,
        OPERATION_TYPE,
        Unknown = Unspecified,
        NUMBER = Number,
    }
    /// <summary>
    /// None aliases Off, so default(RoundMode) is Off (0).
    /// </summary>
    public enum RoundMode : byte
    {
        Off,//No Rounding
        Round,
        Chop,
        None = Off,
    }
    /// <summary>
    /// Standard aliases Round, so default(RoundType) is Round (0).
    /// </summary>
    public enum RoundType : byte
    {
        Round,
        Chop,
        RoundingErrorFix,
        Standard = Round,
    }
    /// <summary>
    /// Byte-backed; distinct members run from None 0 through NON_MATH 98 in declaration order and
    /// the names from EqualSign on are aliases, so inserting a member shifts every later value.
    /// </summary>
    public enum  SpecificType : byte
    {
        // Function Types
        None,
        OpenParenthesis,
        ClosedParenthesis,
        ScalarPrefix,
        ScalarPostfix,
        MathFunction,
        TrigFunction,
        DateTimeFunction,
        UserDefinedFunction,
        CustomFunction,
        PhysicalQuantityFunction,

        // Operator Types
        Additive,
        Multiplicative,
        /// <summary>
        /// Additive (11) and Multiplicative (12) are separate values from Addition (13) and
        /// Multiplication (15); the aliases Add and Multiply below point to the latter pair.
        /// </summary>
        Addition,
        Subtraction,
        Multiplication,
        ImplicitMultiplication,
        HighImplicitMultiplication,
        Division,
        Exponentiation,
        ScientificNotationExponent,
        On,
        Off,
        Of,
        Modulo,
        EMod,
        Remainder,
        UnitConversion,
        NumberBaseConversion,
        ConvertToPercentage,
        ConvertToFraction,
        ConvertToScientificNotation,
        ConvertToScientificNotation2,
        ConvertToWords,
        ConvertToDecimal,
        ConvertToBaseUnits,
        Negation,
        NegativeSign,
        PositiveSign,
        PercentSign,
        PercentPostfix,
        Factorial, //Is Postfix
        Summation,

        //Restricted Words?
        Number,
        Percent,
        Qunit,
        Unit,
        PhysicalQuantityType,
        MoneyUnit,
        Fraction,
        Bool,
        Matrix,
        Vector2D,
        Vector3D,
        NumberBase,
        VariableScopeData,
        FunctionScopeData,

        //Variable Constant Specific
        QunitVariable,
        Vector2DVariable,
        Vector3DVariable,
        NumberConstant,
        QunitConstant,
        Vector2DConstant,
        Vector3DConstant,
        Not,
        And,
        Xor,
        Or,
        Nor,
        Nand,
        LogicalFunction,
        BitwiseFunction,

        Comment,
        Comma,
        SemiColon,
        Answer,
        Total,
        Subtotal,
        Count,
        Subcount,
        Average,
        Name,
        String,
        Equal_Assignment,
        LoopLine,
        Null,
        Whitespace,
        Ambiguous,
        Decor,
        Unknown,
        Ignore,
        STATIC_VARIABLE,
        UNDEFINED_WORD,
        FUNCTION_NAME,
        HEXADECIMAL,
        BINARY_NONDECIMAL,
        OCTAL_NONDECIMAL,
        WIDTH,
        NON_MATH,
        EqualSign = Equal_Assignment,
        ExponentOperator = Exponentiation,
        NegationOperator = Negation,
        negate = Negation,
        VariableToken = Unit,
        percent = PercentPostfix,
        Base = NumberBase,
        on = On,
        off = Off,
        logical = LogicalFunction,
        factorial = Factorial,
        Divide = Division,
        Multiply = Multiplication,
        Function = MathFunction,
        FunctionHardcoded = MathFunction,
        bitwise = BitwiseFunction,
        Mod = Modulo,
        Add = Addition,
        AdditionOperator = Addition,
        Subtract = Subtraction,
        SubtractionOperator = Subtraction,
        DivideFunct = Division,
        xor = Xor,
        and = And,
        or = Or,
        nor = Nor,
        nand = Nand,
        not = Not,
        Vector2DToken = Vector2D,
        COMMENT = Comment,
        STRING = String,
        BOOLEAN = Bool,
        LOGICAL_OPERATOR_NOT = Not,
        LOGICAL_OPERATOR_AND = And,
        LOGICAL_OPERATOR_OR = Or,
        LOGICAL_OPERATOR_XOR = Xor,
        LOGICAL_OPERATOR_NOR = Nor,
        IMPLIED_PRODUCT = ImplicitMultiplication,
        NumberLiteral = Number,
        QunitLiteral = Qunit,
        FunctionDefinition = UserDefinedFunction,
        PREV = Answer,
    }
    /// <summary>
    /// Fahrenheit 0 is the default, then Rankine 1, Celsius 2 and Kelvin 3.
    /// </summary>
    public enum TemperatureUnit : byte
    {
        Fahrenheit,
        Rankine,
        Celsius,
        Kelvin
    }
    /// <summary>
    /// Four distinct values; Multiply and DIVIDE alias Multiplication (0) and Division (1).
    /// </summary>
    public enum TheOP : byte
    {
        Multiplication,
        Division,
        PositiveExponent,
        NegativeExponent,
        Multiply = Multiplication,
        DIVIDE = Division,
    }
    /// <summary>
    /// Six categories valued Keyword 0 to Literal 5.
    /// </summary>
    public enum TokenCategory : byte
    {
        Keyword, //For loop,if,switch,etc
        Reserved, //null,true,false,etc.
        Identifier, //variables
        Operator, //+- and /
        Separator, //) and ( and . and , and ;
        Literal // 2,3.14,“text”
    }
    /// <summary>
    /// InstanceToken 0 is the default.
    /// </summary>
    public enum TokenType : byte
    {
        InstanceToken,
        StaticToken
        
    }
    /// <summary>
    /// None 0 and Unspecified 1 are distinct values, so a test for one does not match the other.
    /// </summary>
    public enum UnitDefinitionType : byte
    {
        None,
        Unspecified,
        SI_Base,
        SI_Derived,
        PAS_Base,
        PAS_Derived,
        CGS_Base,
        CGS_Derived,
        DerivedUnit,
        Compound,
        Synthetic,
    }
    /// <summary>
    /// Here Unspecified is 0 and None is 1, the reverse of UnitDefinitionType, so these members
    /// cannot be converted between the two enums by number.
    /// </summary>
    public enum UnitSystem : byte
    {
        Unspecified,
        None,
        SystemInternational,
        USCustomary,
        CGS,
        PracticalAnalysisSystem,
        NUMERAL,
        HUMAN,
        SystemInternationalUnitPreference,
    }
    /// <summary>
    /// Scalar 0 is the default; ScaleAndShift is 1.
    /// </summary>
    public enum UnitType : byte
    {
        Scalar,
        ScaleAndShift
    }

}
