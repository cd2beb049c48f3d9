using MathEngine.TokenDataStructures;
using MathEngine.Tools;
using System;

namespace MathEngine.MCalc
{
    /// <summary>
    /// a <see cref="MathLine"/> with intended outputs to be a mathematical number (as opposed to Boolean);
    /// </summary>
    public class ExpressionLine : MathLine
    {
        /// <summary>
        /// The resulting <see cref="MathOutput"/> of the <see cref="ExpressionLine"/>.
        /// </summary>
        public MathOutput MathOutput;
        /// <summary>
        /// These flags are never set here. HasReservedVariable reports whether any of them has been
        /// set elsewhere.
        /// </summary>
        public bool HasTotal;
        public bool HasSubtotal;
        public bool HasCount;
        public bool HasSubcount;
        public bool HasAverage;

        /// <summary>
        /// Default Constructor of <see cref="ExpressionLine"/> with a single <paramref name="mathOutput"/>.
        /// </summary>
        /// <param name="mathOutput"></param>
        public ExpressionLine(MathOutput mathOutput, MathLineType type = MathLineType.Expression, int lineNumber = -1) : base(mathOutput.Expression.Text, mathOutput.Result.ToString(), type, lineNumber)
        {
            this.MathOutput = mathOutput;
        }

        public bool HasReservedVariable()
        {
            return HasTotal || HasSubtotal || HasCount || HasSubcount || HasAverage;
        }
    }
}
