using MathEngine.DataTypes;
using System;
using System.Runtime.CompilerServices;

namespace MathEngine
{
    /// <summary>
    /// A token is a string representation of an action or a constant.
    /// The different types of data are distinguished for the user 
    /// thusly.
    /// The token is the smalles package of pieces of a statment.
    /// </summary>
    [Serializable]
    public class Token
    {
        /// <summary>
        /// The string repesentation of the token.
        /// </summary>
        public string Lexeme;

        /// <summary>
        /// The information that further describes the token. 
        /// </summary>
        public MajorType TypeMajor { get; set; }
        public MinorType TypeMinor { get; set; }
        public SpecificType Type { get; set; }

        public Packaged Packaged;

        public LinePlacement LinePlacement;

        public GeneralTokenType GeneralTokenType;

        public Token(
            string lexeme, 
            SpecificType type    = SpecificType.None, 
            MinorType minor = MinorType.None,
            MajorType major  = MajorType.None)
        {
            this.Lexeme    = lexeme;
            this.Type      = type;
            this.TypeMinor = minor;
            this.TypeMajor = major;
            // LinePlacement always starts as Normal; Packaged and GeneralTokenType keep their
            // default values.
            this.LinePlacement = LinePlacement.Normal;
        }

        public Token CloneAsToken()
        {
            // Returns a deep copy, so changes to the clone do not reach the original token.
            return (Token)this.DeepClone();
        }

        public override string ToString() => this.Lexeme;
    }
}
