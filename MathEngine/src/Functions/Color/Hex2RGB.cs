/*
 * Converts a hex colour into an "r,g,b" string. ColorTool.HexToArray splits the input into three
 * hex pieces, ConvertNumberBase.HexToDec turns each one into a decimal value, and the three are
 * joined with commas, which is the same shape the comma-splitting converters here parse.
 */
using System;
using MathEngine.Tools;

namespace MathEngine.Functions.Color
{
    public class Hex2RGB : Function, IStringUnaryFunction
    {
        public Hex2RGB() : base(1, ParamAmount.Unary, ReturnType.Unknown, FunctionName.Unknown)
        {
        }

        public string Process(string hex)
        {
            return Proc(hex);
        }

        public static string Proc(string hex)
        {
            return Proc(ColorTool.HexToArray(hex));
        }

        public static string Proc(string[] hex)
        {
            // Any other piece count is rejected with an ArgumentException that reports the actual
            // length.
            if (hex.Length != 3)
            {
                throw new ArgumentException(String.Format("Hex2RGB: Array length must be 3, not {0}.", hex.Length));
            }

            double r = ConvertNumberBase.HexToDec(hex[0]);
            double g = ConvertNumberBase.HexToDec(hex[1]);
            double b = ConvertNumberBase.HexToDec(hex[2]);

            return String.Format("{0},{1},{2}", r, g, b);
        }
    }
}
