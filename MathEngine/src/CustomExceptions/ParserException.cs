using System;
using System.Security.Permissions;

namespace MathEngine.CustomExceptions {
    [Serializable]
    internal class ParserException : CustomException {
        private const string ExceptionType = "Parser";
        private const string MessagePrefix = ExceptionType + ": ";
        /// <summary>
        /// Null when no position is known.
        /// </summary>
        public int? TokenStartPosition; // Represents the starting position of the token in the original TokenReader. For example, the message could be "Unexpected identifier", and if the value is set the position that identifier occured could be pointed out by a pointer character ^. This is useful for debugging in the option page.
        public ParserException() : base() { }
        
        /// <summary>
        /// startPosition has no default, so a call with one string goes to the params overload
        /// instead.
        /// </summary>
        public ParserException(string message, int? startPosition) : base(MessagePrefix + message) {
            TokenStartPosition = startPosition;
        }
        
        public ParserException(string message, Exception inner, int? startPosition) : base(MessagePrefix + message, inner) {
            TokenStartPosition = startPosition;
        }
        /// <summary>
        /// Formatted here and again in the base; braces in the result can throw there.
        /// </summary>
        public ParserException(string format, params object[] args) : base(string.Format(MessagePrefix + format, args)) { }

        public ParserException(string format, Exception innerException, params object[] args) : base(string.Format(MessagePrefix + format, args), innerException) { }
    }
}
