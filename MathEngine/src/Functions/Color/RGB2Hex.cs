/*
 * Builds a hex color string by converting each channel with ConvertNumberBase.DecToHex and joining
 * red, green and blue. Process forwards to the int or string Proc, and the byte overload widens
 * its arguments to int.
 */
using MathEngine.Tools;

namespace MathEngine.Functions.Color
{
    /// <summary>
    /// <para>RGB to Hex</para>
    /// </summary>
    public class RGB2Hex : Function, IStringUnaryFunction
    {
        public RGB2Hex() : base(1, ParamAmount.One, ReturnType.Unknown, FunctionName.Unknown) { }

        #region Public methods
        public string Process(int r, int g, int b)
        {
            return Proc(r, g, b);
        }
        public string Process(byte r, byte g, byte b)
        {
            return Proc(r, g, b);
        }
        public string Process(string rgb)
        {
            return Proc(rgb);
        }

        public string Proc(int r, int g, int b)
        {
            string strR = ConvertNumberBase.DecToHex(r);
            string strG = ConvertNumberBase.DecToHex(g);
            string strB = ConvertNumberBase.DecToHex(b);

            // A one-digit hex result gets a leading zero so each channel takes two characters,
            // e.g. 8 becomes 08. Longer results, such as for values above 255, are kept as they
            // are.
            if (strR.Length == 1)
                strR = "0" + strR;
            if (strG.Length == 1)
                strG = "0" + strG;
            if (strB.Length == 1)
                strB = "0" + strB;

            return strR + strG + strB;
        }

        public static string Proc(string rgb)
        {
            // ColorTool.RGBToNumberArray turns the text into an array whose indexes 0 to 2 are
            // read as the channels. Each channel is then padded the same way as in the int
            // overload.
            double[] colors = ColorTool.RGBToNumberArray(rgb);
            string strR = ConvertNumberBase.DecToHex(colors[0]);
            string strG = ConvertNumberBase.DecToHex(colors[1]);
            string strB = ConvertNumberBase.DecToHex(colors[2]);

            if (strR.Length == 1)
                strR = "0" + strR;
            if (strG.Length == 1)
                strG = "0" + strG;
            if (strB.Length == 1)
                strB = "0" + strB;

            return strR + strG + strB;
        }
        #endregion Public methods
    }
}
