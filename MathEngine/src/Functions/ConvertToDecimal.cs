/*
 * Returns the Percent's NonPercentValue as text through its ToString.
 */
using System;
using MathEngine.DataTypes;

namespace MathEngine.Functions
{
    [Serializable]
    public static class ConvertToDecimal
    {
        public static string Process(Percent x)
        {
            return x.NonPercentValue.ToString();
        }
    }
}
