/*
 * Maps a red, yellow, blue color with components in 0..1 to an RGB triple. It eases each input,
 * then evaluates a fixed polynomial for each output channel.
 */
namespace MathEngine.Functions.Color
{
    public class RYB2RGB : Function
    {
        public RYB2RGB() : base(1, ParamAmount.One, ReturnType.Unknown, FunctionName.Unknown) { }

        #region Public methods
        public double[] Process(double r, double y, double b)
        {
            return Proc(r, y, b);
        }

        /// <summary>
        /// r, y, b must be ranging between 0 to 1
        /// </summary>
        public static double[] Proc(double r, double y, double b)
        {
            // Each input is eased with t*t*(3 - 2t), which keeps 0, 0.5 and 1 fixed. Inputs (0, 0,
            // 0) give (1, 1, 1), and (1, 0, 0) gives (1, 0, 0).
            r = r * r * (3 - r - r);
            y = y * y * (3 - y - y);
            b = b * b * (3 - b - b);

            return new double[]{
                1 + b * (r * (0.337 + y *       (-0.137))
                    + (-0.837 + y * (-0.163))),

                1 + b *     (-0.627 + y * 0.287)
                + r * (-1  + y *
                  (0.5 + b *
                  (-0.693))
                - b *   (-0.627)),

                1 + b *   (-0.4 + y * 0.6)
                  - y + r * (-1 + b *
                (0.9 + y *
                    (-1.1)) + y)
                };
        }
        #endregion Public methods
    }
}
