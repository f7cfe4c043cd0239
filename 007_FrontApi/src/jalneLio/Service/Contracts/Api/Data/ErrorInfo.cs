/*
 * Error body pairing an HTTP status code with its message text.
 */
using System.Net;

namespace jalneLio.Service.Contracts.Api.Data
{
    public class ErrorInfo
    {
        public HttpStatusCode HttpStatusCode { get; set; }

        public string Message { get; set; }
    }
}
