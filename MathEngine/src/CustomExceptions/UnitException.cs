/*
 * Unit errors whose messages carry the "Unit Exception: " prefix before reaching CustomException.
 * Its two-string constructors pass only the prefixed message upward, which resolves to the params
 * overload with no arguments, so that text goes through string.Format; TinyMessage is then
 * assigned here.
 */
using MathEngine.DataTypes;
using System;

namespace MathEngine.CustomExceptions
{
    [Serializable]
    public class UnitException : CustomException {
        private const string ExceptionType = "Unit Exception";
        private const string MessagePrefix = ExceptionType + ": ";

        public UnitException() : base() { }

        public UnitException(string message, string tinyMessage)
            : base(MessagePrefix + message) {
            TinyMessage = tinyMessage;
        }
        public UnitException(string message, string tinyMessage, Exception inner)
            : base(MessagePrefix + message, inner) {
            TinyMessage = tinyMessage;
        }
        public UnitException(string format, params object[] args)
            : base(string.Format(MessagePrefix + format, args)) { }

        public UnitException(string format, Exception innerException, params object[] args)
            : base(string.Format(MessagePrefix + format, args), innerException) { }


    }
}
