using MathEngine.Tokens;
using System;
using System.Security.Permissions;

namespace MathEngine.CustomExceptions {
    [Serializable]
    public class LexerException : CustomException {
        private const string ExceptionType = "Lexer";
        private const string MessagePrefix = ExceptionType + ": ";
        /// <summary>
        /// Null when no position is known.
        /// </summary>
        public int? TokenStartPosition; // Represents the starting position of the token in the original TokenReader. For example, the message could be "Unexpected identifier", and if the value is set the position that identifier occured could be pointed out by a pointer character ^. This is useful for debugging in the option page.
        public LexerException() : base() { }

        /// <summary>
        /// A single string binds here rather than to the params overload; the base formats it again
        /// with no arguments.
        /// </summary>
        public LexerException(string message, int? startPosition = null)
            : base(MessagePrefix + message) {
                TokenStartPosition = startPosition;
            }

        public LexerException(string message, Exception inner, int? startPosition = null)
            : base(MessagePrefix + message, inner) {
                TokenStartPosition = startPosition;
            }
        /// <summary>
        /// Formatted twice, once here and once in the base, so an argument that inserts braces can
        /// throw.
        /// </summary>
        public LexerException(string format, params object[] args)
            : base(string.Format(MessagePrefix + format, args)) { }

        public LexerException(string format, Exception innerException, params object[] args)
            : base(string.Format(MessagePrefix + format, args), innerException) { }

        /// <summary>
        /// TokenStartPosition is not written to the serialization info.
        /// </summary>
        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) {
            base.GetObjectData(info, context);
        }

    }
}
