using System;

namespace MathEngine.DataTypes {
    // Typically, identifiers are used to name symbols.
    // For example the expression "x + y" should be read as a set of three symbols: "x", "+", "y".
    // Until and unless the expression is executed, "x" and "y" are unbound symbols; they have no meaning because they have no memory space assigned to them.
    // Once they are assigned to memory space and a value like 7, they become bound symbols.
    // Since "+" is built into math, there is no need to define it as a symbol.
    public class Identifier {
        /// <summary>
        /// Set at creation; every identifier starts as MajorType.Identifier.
        /// </summary>
        public MajorType MajorType = MajorType.Identifier;
        public string Name;
        public MinorType MinorType;
        public SpecificType Type;
        public Identifier(string name, MinorType minorType = MinorType.Variable, SpecificType type = SpecificType.Ambiguous) {
            Name = name;
            MinorType = minorType;
            Type = type;
        }
    }
    /// <summary>
    /// Binds a name to a Number value and fixes its SpecificType to Number.
    /// </summary>
    public class NumberIdentifier : Identifier {
        public Number Value;
        public NumberIdentifier(string name, Number value, MinorType minorType) : base(name, minorType, SpecificType.Number) {
            Value = value;
        }
    }
}
