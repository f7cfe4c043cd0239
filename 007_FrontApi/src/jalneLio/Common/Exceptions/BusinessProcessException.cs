/*
 * Exception with two texts: the internal message and a separate end-user message.
 */
using System;

namespace jalneLio.Common.Exceptions
{
    public class BusinessProcessException : Exception
    {
        public BusinessProcessException(string message, string frontMessage)
            : base(message)
        {
            EndUserMessage = frontMessage;
        }

        public string EndUserMessage { get; }
    }
}
