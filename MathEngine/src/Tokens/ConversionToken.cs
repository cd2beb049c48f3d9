/*
 * A function-class token for conversions that carries the target OutputType and marks itself with
 * the Conversion general token type.
 */
using MathEngine.DataTypes;

namespace MathEngine.Tokens
{
    internal class ConversionToken : Token
    {
        public OutputType OutputType;

        public ConversionToken(string lexeme, SpecificType type, OutputType outputType)
            : base(lexeme, type, MinorType.Conversion, MajorType.Function)
        {
            OutputType = outputType;
            this.GeneralTokenType = GeneralTokenType.Conversion;
        }
    }
}
