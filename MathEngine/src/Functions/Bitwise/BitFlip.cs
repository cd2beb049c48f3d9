/*
 * Toggles one bit of a number, chosen by a 1-based index, by XOR with a power of two. Each
 * overload checks the index and then builds the mask with Math.Pow. Process forwards to the Number
 * overload, which reads the value and the index as doubles and truncates the value to long before
 * the XOR.
 */
using MathEngine.DataTypes;
using System;

namespace MathEngine.Functions.Bitwise
{
    /// <summary>
    /// Flips a single bit with a bitwise XOR operation (^).<br/>
    /// https://stackoverflow.com/questions/15557668/flip-specific-bit-in-c
    /// </summary>
    /// <remarks>
    ///     a - b      -> 13 ^ (1 &lt;&lt; 0) = 12<br/>
    ///     idx        -> 3210            <br/>
    ///     value      -> 1101            <br/>
    ///     1 &lt;&lt; (idx) -> 0001            <br/>
    ///                   XOR             <br/>
    ///                  1100 = 12         
    /// </remarks>
    [System.Serializable]
    public class BitFlip : Function, INumberOnlyBinaryFunction
    {
        public BitFlip() : base(ParamAmount.Two) { }

        #region Methods
        public Number Process(Number a, Number b)
        {
            return Proc(a, b);
        }

        /// <summary>
        /// Index 1 targets the lowest bit. Proc(13, 1) gives 1101 ^ 0001 = 1100 = 12, and Proc(13,
        /// 3) gives 1101 ^ 0100 = 1001 = 9. Index 0 is rejected because it would ask for 2^-1.
        /// </summary>
        public static int Proc(int value, int index)
        {
            if (index == 0)
                throw new ArgumentException("BitFlip: Index cannot be 0.");
            if (index > 32)
                throw new ArgumentException("BitFlip: Index cannot be greater than 32.");

            return value ^= (int)Math.Pow(2, index - 1);
        }
        public static long Proc(long value, long index)
        {
            if (index == 0)
                throw new ArgumentException("BitFlip: Index cannot be 0.");
            if (index > 64)
                throw new ArgumentException("BitFlip: Index cannot be greater than 64.");

            return value ^= (long)Math.Pow(2, index - 1);
        }
        /// <summary>
        /// The value is truncated toward zero to long before the XOR. So Proc(13.9, 1) flips bit 0
        /// of 13 and returns 12 as a double.
        /// </summary>
        public static double Proc(double value, double index)
        {
            if (index == 0.0)
                throw new ArgumentException("BitFlip: Index cannot be 0.");
            if (index > 64.0)
                throw new ArgumentException("BitFlip: Index cannot be greater than 64.");

            return value = (long)value ^ (long)Math.Pow(2, index - 1);
        }
        public static Number Proc(Number value, Number index)
        {
            if ((double)index == 0.0)
                throw new ArgumentException("BitFlip: Index cannot be 0.");
            if ((double)index > 64.0)
                throw new ArgumentException("BitFlip: Index cannot be greater than 64.");

            return value = (long)(double)value ^ (long)Math.Pow(2, (double)(index - 1));
        }
        #endregion
    }
}
