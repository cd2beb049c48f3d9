/*
 * Holds an evaluated expression line, taking its text and result string from a MathOutput once at
 * construction. Five boolean flags sit beside it, and HasReservedVariable ORs them, so it is true
 * when any one is set.
 */
using MathEngine.CalcPadItems;

namespace MathEngine.CalcPadItems
{
    public class ExpressionLine : MathPageLine
    {
        public MathOutput MathOutput;

        public bool HasTotal = false;
        public bool HasSubtotal = false;

        public bool HasCount = false;
        public bool HasSubcount = false;

        public bool HasAverage = false;

        public ExpressionLine(MathOutput mathOutput, MathLineType type = MathLineType.Expression, int lineNumber = -1)
            : base(mathOutput.Expression.Text, mathOutput.Result.ToString(), type, lineNumber)
        {
            this.MathOutput = mathOutput;
        }

        public bool HasReservedVariable()
        {
            return HasTotal || HasSubtotal || HasCount || HasSubcount || HasAverage;
        }
    }
}
