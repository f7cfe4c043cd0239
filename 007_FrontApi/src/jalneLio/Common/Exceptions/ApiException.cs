/*
 * Exception that pairs its message with an HTTP status code.
 */
using System;
using System.Net;

namespace jalneLio.Common.Exceptions
{
    public class ApiException : Exception
    {
        public ApiException(string message, HttpStatusCode httpStatusCode)
            : base(message)
        {
            HttpStatusCode = httpStatusCode;
        }

        public HttpStatusCode HttpStatusCode { get; }
    }
}
