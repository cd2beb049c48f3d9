using System;
using System.Collections.Generic;

namespace MathEngine.CustomExceptions {
    // For classes that do not want to throw exceptions for recoverable errors, push that information to the ErrorStation object here.
    // The exception objects leverage the Error station as well. When an exception is thrown, this station logs it.

    public static class ErrorStation {
        /// <summary>
        /// Holds at most the 10 newest messages; the oldest is dropped first.
        /// </summary>
        public static Queue<string> Log = new Queue<string>();

        public static void LogErrorMessage(string message) {
            Log.Enqueue(message);
            if (Log.Count > 10) {
                Log.Dequeue();
            }
        }
        public static void LogErrorMessage(string message, Exception innerException) {
            // innerException must not be null, since its Message is read.
            Log.Enqueue(message + " Inner Exception: " + innerException.Message);
            if (Log.Count > 10) {
                Log.Dequeue();
            }
        }

    }
}
