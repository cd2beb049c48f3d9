/*
 * Models a blank page line with no text or result, which prints as an empty string.
 */
namespace MathEngine.CalcPadItems
{
    public class EmptyLine : MathPageLine
    {
        public EmptyLine() : base(null, null, MathLineType.Empty) { }

        public override string ToString()
        {
            return string.Empty;
        }
    }
}
