/*
 * Describes a named suffix with a numeric modifier and a SuffixType category; printing it yields
 * just the name.
 */
using System;

namespace MathEngine.DataTypes
{
    [Serializable]
    public class ScalarSuffix
    {
        public string Name;
        public double Modifier;
        public SuffixType Type;

        public ScalarSuffix(string name, double modifier, SuffixType type)
        {
            Name = name;
            Modifier = modifier;
            Type = type;
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
