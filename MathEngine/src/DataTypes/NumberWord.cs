/*
 * Pairs a word with the numeric factor it stands for; ToString prints only the word.
 */
using System;

namespace MathEngine.DataTypes
{
    [Serializable]
    public class NumberWord
    {
        public string Name;
        public double Modifier;

        public NumberWord(string name, double modifier)
        {
            Name = name;
            Modifier = modifier;
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
