/*
 * Specializes an expression line for variable assignments, tagging it VariableAssignment and
 * optionally linking the VariableToken it defines.
 */
using MathEngine.CalcPadItems;
using MathEngine.DataTypes;
using MathEngine.TokenDataStructures;
using MathEngine.Tokens;
using MathEngine.Tokens.LiteralTokens;
using MathEngine.Tokens.ScopeTokens;

namespace MathEngine.CalcPadItems
{
    class VariableAssignmentLine : ExpressionLine
    {
        public VariableToken ScopeToken { get; set; }

        public VariableAssignmentLine(MathOutput mathOutput, int lineNumber = -1)
            : base(mathOutput, MathLineType.VariableAssignment, lineNumber)
        {
            
        }

        /// <summary>
        /// Chains to the first constructor for the base setup, then attaches the token; the first
        /// constructor on its own leaves ScopeToken null.
        /// </summary>
        public VariableAssignmentLine(MathOutput mathOutput, VariableToken scopeToken, int lineNumber = -1)
          : this(mathOutput, lineNumber)
        {
            ScopeToken = scopeToken;
        }
    }
}
