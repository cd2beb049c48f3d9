/*
 * Abstract base for the engine's exceptions. Each constructor that takes a message passes it to
 * Exception and also records it in ErrorStation's log, appending the inner exception's message
 * when one is given. The two-string constructors also store a short TinyMessage, and the format
 * overloads build the message with string.Format before logging it.
 */
using System;
namespace MathEngine.CustomExceptions {
    //
    // All inheriting classes should use the convention of prefixing their message strings with the name of the exception followed by a colon:
    // ex.
    //     MehError: message
    //
    [Serializable]
    public abstract class CustomException : Exception {
        /// <summary>
        /// Set here only by the two-string constructors; derived classes may assign it themselves.
        /// </summary>
        public string TinyMessage;
        public CustomException()
            : base() { }

        public CustomException(string message, string tinyMessage)
            : base(message) {
                TinyMessage = tinyMessage;
                ErrorStation.LogErrorMessage(message);
            }
        public CustomException(string message, string tinyMessage, Exception inner)
            : base(message, inner) {
                TinyMessage = tinyMessage;
                ErrorStation.LogErrorMessage(message, inner);
            }
        public CustomException(string formattedMessage, params object[] args)
            : base(string.Format(formattedMessage, args)) {
            ErrorStation.LogErrorMessage(string.Format(formattedMessage, args));
        }

        public CustomException(string formattedMessage, Exception inner, params object[] args)
            : base(string.Format(formattedMessage, args), inner) {
            ErrorStation.LogErrorMessage(string.Format(formattedMessage, args), inner);
        }

        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) {
            base.GetObjectData(info, context);
        }

    }
}
