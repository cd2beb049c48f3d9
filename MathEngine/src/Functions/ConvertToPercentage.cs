/*
 * Formats a value as a percentage string by multiplying it by 100 and appending "%"; e.g. 0.25
 * gives "25%" and 3 gives "300%".
 */
using System;

namespace MathEngine.Functions
{
    [Serializable]
    public static class ConvertToPercentage
    {
        public static string Process(int x)
        {
            return $"{x * 100}%";
        }

        public static string Process(long x)
        {
            return $"{x * 100}%";
        }

        public static string Process(double x)
        {
            return $"{x * 100}%";
        }
    }
}
