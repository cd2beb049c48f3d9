using System;

namespace MathEngine.CustomExceptions {
    // All InvalidMathExceptions should come in the form InvalidMath: regular message --> tiny message
    // The regular message is used for logging, the tiny message is displayed on screen.
    [Serializable]
    public class InvalidMathException : CustomException {
        private const string ExceptionType = "InvalidMath";
        private const string MessagePrefix = ExceptionType + ": ";

        public InvalidMathException() : base() { }

        /// <summary>
        /// Passes the prefixed message to the base without the tiny message; TinyMessage is set
        /// here instead.
        /// </summary>
        public InvalidMathException(string message, string tinyMessage)
            : base(MessagePrefix + message) {
            TinyMessage = tinyMessage;
        }
        public InvalidMathException(string message, string tinyMessage, Exception inner)
            : base(MessagePrefix + message, inner) {
            TinyMessage = tinyMessage;
        }
        /// <summary>
        /// The prefix joins the format string, so braces in the prefix would also be read as
        /// placeholders.
        /// </summary>
        public InvalidMathException(string format, params object[] args)
            : base(string.Format(MessagePrefix + format, args)) { }

        public InvalidMathException(string format, Exception innerException, params object[] args)
            : base(string.Format(MessagePrefix + format, args), innerException) { }



    }
}
