using MathEngine.Tokens;
using System;
using System.Security.Permissions;

namespace MathEngine.CustomExceptions {
    [Serializable]
    public class EvaluatorException : CustomException {
        private const string ExceptionType = "Evaluator";
        private const string MessagePrefix = ExceptionType + ": ";
        /// <summary>
        /// Null when no position is known.
        /// </summary>
        public int? TokenStartPosition; // Represents the starting position of the token in the original TokenReader. For example, the message could be "Unexpected identifier", and if the value is set the position that identifier occured could be pointed out by a pointer character ^. This is useful for debugging in the option page.

        public EvaluatorException() : base() { }

        /// <summary>
        /// With an optional int this overload wins over the params one for a single string, so the
        /// message is prefixed and passed to the base as a format with no arguments.
        /// </summary>
        public EvaluatorException(string message, int? startPosition = null)
            : base(MessagePrefix + message) {
            TokenStartPosition = startPosition;
        }

        public EvaluatorException(string message, Exception inner, int? startPosition = null)
            : base(MessagePrefix + message, inner) {
            TokenStartPosition = startPosition;
        }
        /// <summary>
        /// The message is formatted here with args and again in the base with none, so braces in
        /// the formatted text can make the second format throw.
        /// </summary>
        public EvaluatorException(string format, params object[] args)
            : base(string.Format(MessagePrefix + format, args)) { }

        public EvaluatorException(string format, Exception innerException, params object[] args)
            : base(string.Format(MessagePrefix + format, args), innerException) { }

        /// <summary>
        /// Only forwards to the base; no extra state such as TokenStartPosition is serialized.
        /// </summary>
        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) {
            base.GetObjectData(info, context);
        }
    }
}
