/*
 * Base for tokens looked up by name. It stores the name twice, as Key and Name, keeps three
 * matching flags, and tags the token as Dictionary.
 */
using MathEngine.DataTypes;

namespace MathEngine.Tokens
{
    [System.Serializable]
    public class NamedToken : Token
    {
        /// <summary>
        /// Setters are protected so subclasses can revise values after these constructors run; for
        /// example, ReservedVariableToken resets CaseSensitive.
        /// </summary>
        public string Key { get; protected set; }
        public string Name { get; protected set; }
        public bool ImmediatelyTokenize { get; protected set; }
        public bool FavorPreviousMatches { get; protected set; }
        public bool CaseSensitive { get; protected set; }

        /// <summary>
        /// Leaves all three type fields at None; subclasses using this overload set them
        /// afterwards, as FunctionToken does.
        /// </summary>
        public NamedToken(string name, bool caseSensitive = false, bool immediatelyTokenize = false, bool favorPreviousMatches = false)
            : base(name, SpecificType.None, MinorType.None, MajorType.None) 
        {
            Key = name;
            Name = name;
            CaseSensitive = caseSensitive;
            ImmediatelyTokenize = immediatelyTokenize;
            FavorPreviousMatches = favorPreviousMatches;

            this.GeneralTokenType = GeneralTokenType.Dictionary;
        }

        /// <summary>
        /// Passes None types to the base and then overwrites them, so the given major, minor and
        /// specific types win.
        /// </summary>
        public NamedToken(string name, MajorType major, MinorType minor, SpecificType type, bool caseSensitive = false, bool immediatelyTokenize = false, bool favorPreviousMatches = false)
            : base(name, SpecificType.None, MinorType.None, MajorType.None)
        {
            Key = name;
            Name = name;
            TypeMajor = major;
            TypeMinor = minor;
            Type = type;
            CaseSensitive = caseSensitive;
            ImmediatelyTokenize = immediatelyTokenize;
            FavorPreviousMatches = favorPreviousMatches;
            this.GeneralTokenType = GeneralTokenType.Dictionary;
        }
    }
}
