using System;

namespace midaRex.Pos.Synchronization
{
    /// <summary>
    /// Main was reached but failed to process the request.
    /// </summary>
    public class ProcessRequestOnMainException : Exception
    {
        /// <summary>
        /// The message holds the HTTP status, the request path and the response body from Main.
        /// </summary>
        public ProcessRequestOnMainException(string message)
            : base(message)
        {
        }
    }
}
