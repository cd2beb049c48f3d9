/*
 * A case-insensitive dictionary token that names a number base and stores its integer value in
 * Base.
 */
using MathEngine.DataTypes;

namespace MathEngine.Tokens.DictionaryTokens
{
    [System.Serializable]
    public class NumberBaseToken : NamedToken
    {
        public readonly int Base;

        public NumberBaseToken(string name, int numberBase)
            : base(name, MajorType.NumberBase, MinorType.NumberBase, SpecificType.Base, false, false, false)
        {
            Base = numberBase;
        }
    }
}
