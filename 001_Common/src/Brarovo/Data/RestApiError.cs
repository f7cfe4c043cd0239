/*
 * Error of a REST call: a localized header, the system message and the stack trace, all set once
 * through init.
 */
namespace Brarovo.Data
{
    public sealed class RestApiError
    {
        public RestApiError() { }
        public string LocalizedErrorHeader { get; init; }

        public string SystemErrorMessage { get; init; }

        public string ErrorStackTrace { get; init; }
    }
}
