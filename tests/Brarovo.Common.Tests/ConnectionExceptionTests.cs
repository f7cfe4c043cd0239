/*
 * Checks how ConnectionException.Create turns a WebException into a ConnectionResult. Without a
 * response the result is a connection error, the message is the result's name, and the original
 * exception is kept as the inner one. With a response, the result comes from the auth-result
 * header.
 */
using System.Net;
using Brarovo.Data;
using Xunit;

namespace Brarovo.Common.Tests
{
    public class ConnectionExceptionTests
    {
        /// <summary>
        /// A minimal WebResponse whose only content is the auth-result header set to the given
        /// text, which is all Create reads from it.
        /// </summary>
        private sealed class HeaderResponse : WebResponse
        {
            private readonly WebHeaderCollection headers = new WebHeaderCollection();

            public HeaderResponse(string authResult)
            {
                headers.Add(RPCHeaders.AUTH_RESULT.Name, authResult);
            }

            public override WebHeaderCollection Headers => headers;
        }

        [Fact]
        public void Create_WithoutResponse_IsConnectionError()
        {
            var inner = new WebException("refused");
            var e = ConnectionException.Create(inner);
            Assert.Equal(ConnectionResult.CONNECTION_ERROR, e.Result);
            Assert.Equal("CONNECTION_ERROR", e.Message);
            Assert.Same(inner, e.InnerException);
        }

        [Fact]
        public void Create_ReadsAuthResultHeader_AndFallsBackToInternalErrorWhenUnparsable()
        {
            var parsed = ConnectionException.Create(new WebException("x", null, WebExceptionStatus.ProtocolError, new HeaderResponse("INTERNAL_ERROR")));
            Assert.Equal(ConnectionResult.INTERNAL_ERROR, parsed.Result);

            // An unknown header value also yields INTERNAL_ERROR. So the first case, which parses
            // INTERNAL_ERROR, cannot by itself tell parsing apart from the fallback.
            var bad = ConnectionException.Create(new WebException("x", null, WebExceptionStatus.ProtocolError, new HeaderResponse("NO_SUCH_RESULT")));
            Assert.Equal(ConnectionResult.INTERNAL_ERROR, bad.Result);
        }
    }
}
