/*
 * Attaches to an error code its message text, the HTTP status to report (BadRequest when none is
 * given) and whether it counts as an integration error.
 */
using System.ComponentModel;
using System.Net;

namespace jalneLio.Common.Enums.Attributes;

public class ErrorCodeDescriptionAttribute : DescriptionAttribute
{
    public ErrorCodeDescriptionAttribute(string description,
        HttpStatusCode statusCode = HttpStatusCode.BadRequest,
        bool isIntegrationError = false)
        : base(description)
    {
        StatusCode = statusCode;
        IsIntegrationError = isIntegrationError;
    }

    public HttpStatusCode StatusCode { get; }

    public bool IsIntegrationError { get; }
}
