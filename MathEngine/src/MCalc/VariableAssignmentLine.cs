using MathEngine.DataTypes;
using MathEngine.Tokens;
using MathEngine.Tokens.ScopeTokens;
using MathEngine.TokenDataStructures;

namespace MathEngine.MCalc
{
    /// <summary>
    /// Represents lines that contain a <see cref="VariableToken"/>.
    /// </summary>
    class VariableAssignmentLine : ExpressionLine
    {
        public VariableToken ScopeToken { get; set; }

        /// <summary>
        /// The type is always VariableAssignment, which OutputToList uses to cast the line back to
        /// this class.
        /// </summary>
        public VariableAssignmentLine(MathOutput mathOutput, int lineNumber = -1) : base(mathOutput, MathLineType.VariableAssignment, lineNumber) { }
        /// <summary>
        /// Variable Assignment Line using the <paramref name="scopeToken"/> <see cref="VariableToken"/>.
        /// </summary>
        /// <param name="mathOutput"></param>
        /// <param name="scopeToken"></param>
        public VariableAssignmentLine(MathOutput mathOutput, VariableToken scopeToken, int lineNumber = -1) : this(mathOutput, lineNumber)
        {
            ScopeToken = scopeToken;
        }
    }
}
