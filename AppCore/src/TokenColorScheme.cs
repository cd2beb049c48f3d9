/*
 * Holds one colour per syntax token category as public mutable fields, so each new instance starts
 * with these colours and callers may reassign any entry.
 */
using System.Windows.Media;

namespace AppCore
{
    internal class TokenColorScheme
    {
        /// <summary>
        /// Several categories share Black or Blue, so those tokens look the same unless reassigned.
        /// </summary>
        public Color Number = Colors.Black,
            Qunit = Colors.Black,
            Unit = Colors.Black,
            Constant = Colors.Orange,
            Variable = Colors.Violet,
            ReservedVariable = Colors.LightBlue,
            BinaryOperator = Colors.Blue,
            UnaryOperator = Colors.Blue,
            UnaryOpeartor_FunctionNotation = Colors.Brown,
            AssignmentEquals = Colors.DarkBlue,
            PrefixNotation = Colors.Black,
            ScalarPrefix = Colors.Black,
            PostfixNotation = Colors.DarkGoldenrod,
            Structure = Colors.Black,
            Identifier = Colors.Purple,
            Comment = Colors.Green;
    }
}
