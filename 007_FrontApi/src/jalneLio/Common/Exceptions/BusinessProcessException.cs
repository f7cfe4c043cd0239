using System;

namespace jalneLio.Common.Exceptions
{
    public class BusinessProcessException : Exception
    {
        public BusinessProcessException(string message, string frontMessage)
            : base(message)
        {
            FrontMessage = frontMessage;
        }

        public string FrontMessage { get; }
    }
}
