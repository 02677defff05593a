using System;
using System.Net.Http;

namespace Com.Evletro.Push
{
    /// <summary>
    /// Structure containing information about an API error.
    /// </summary>
    public class Error
    {
        /// <summary>
        /// Error code from "errors" table.
        /// </summary>
        /// <value></value>
        public int Code { get; }

        /// <summary>
        /// Message as provided by the Push API.
        /// </summary>
        /// <value></value>
        public string Message { get; }

        /// <summary>
        /// Tag as provided by the Push API. Intended for log messages include printf patterns.
        /// </summary>
        /// <value></value>
        public string Tag { get; }

        /// <summary>
        /// Create new Error instance.
        /// </summary>
        /// <param name="code">see Code</param>
        /// <param name="message">see Message</param>
        /// <param name="tag">see Tag</param>
        public Error(int code, string message, string tag)
        {
            // Values are stored as given, with no check: a null message or tag passes through
            // unchanged to whoever reads this error.
            this.Code = code;
            this.Message = message;
            this.Tag = tag;
        }
    }

    /// <summary>
    /// C# Exception wrapper for Errors.
    /// </summary>
    public class ErrorException : Exception
    {
        /// <summary>
        /// The wrapped error.
        /// </summary>
        /// <value></value>
        public readonly Error Error;

        /// <summary>
        /// Create an ErrorException from an Error. Normally done by the library.
        /// </summary>
        /// <param name="error"></param>
        public ErrorException(Error error)
        {
            // The base Exception gets no message here, so Exception.Message carries only the
            // default text; the API message is reached through Error.Message.
            this.Error = error;
        }
    }
}
