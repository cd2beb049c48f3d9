/*
 * Wraps a double array in a serializable struct; struct copies share one array.
 */
using System;

namespace MathEngine.DataTypes
{
    //NumberArray
    [Serializable]
    public struct NumberArray
    {
        public double[] Array;
    }
    public enum SuffixType : byte
    {
        Prefix,
        Postfix
    }
}
