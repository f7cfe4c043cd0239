/*
 * Sets the ambient correlation id from the request header, has one generated when the header gave
 * none, and writes it to the response header before the rest of the pipeline runs.
 */
using System;
using System.Threading.Tasks;
using jalneLio.Common.Logging;
using Microsoft.AspNetCore.Http;

namespace jalneLio.Common.AspNetCore.Middleware
{
    /// <summary>
    /// Takes the request's CorrelationId header (or makes one) and returns it in the response.
    /// </summary>
    public class CorrelationIdMiddleware
    {
        private const string HeaderName = "CorrelationId";
        private readonly RequestDelegate next;

        public CorrelationIdMiddleware(RequestDelegate next)
        {
            this.next = next;
        }

        public async Task Invoke(HttpContext context)
        {
            // A missing or malformed header leaves correlationId as Guid.Empty.
            Guid.TryParse(context.Request.Headers[HeaderName], out var correlationId);
            ThroughCorrelationId.CorrelationId = correlationId;
            ThroughCorrelationId.GenerateCorrelationIdIfEmpty();
            // Set before next runs, while the response has not started and headers can still be
            // changed.
            context.Response.Headers[HeaderName] = ThroughCorrelationId.CorrelationId.ToString();
            await next(context);
        }
    }
}
