// Stand-in (stubs/): replacement for System.ServiceModel.Web.WebFaultException<T> of .NET Framework, which Mono's System.ServiceModel.Web lacks:
// a fault with its detail and the HTTP status code to answer with.
using System.Net;

namespace System.ServiceModel.Web
{
    public class WebFaultException<T> : FaultException<T>
    {
        public WebFaultException(T detail, HttpStatusCode statusCode)
            : base(detail)
        {
            StatusCode = statusCode;
        }

        public HttpStatusCode StatusCode { get; }
    }
}
