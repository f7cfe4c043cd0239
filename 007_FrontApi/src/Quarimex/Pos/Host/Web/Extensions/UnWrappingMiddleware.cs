/*
 * Middleware that acts on request paths containing "Xdto" and replaces a JSON body with the
 * content of its first member, so {"dto":{"a":1}} reaches the controller as {"a":1}. Other
 * requests pass through unchanged.
 */
using System;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json.Linq;

namespace Quarimex.Pos.Host.Web.Extensions
{
    internal class UnWrappingMiddleware
    {
        private readonly RequestDelegate next;

        public UnWrappingMiddleware(RequestDelegate next)
        {
            this.next = next;
        }

        public async Task Invoke(HttpContext context)
        {
            var memStreamRequest = new MemoryStream();
                
            var route = context.Request.Path.Value;
            var newBodyStr = string.Empty;
            if (route.Contains("Xdto"))
            {
                var streamReader = new StreamReader(context.Request.Body, Encoding.UTF8);
                var requestBody = await streamReader.ReadToEndAsync();
                try
                {
                    var tokenBody = JToken.Parse(requestBody);
                    newBodyStr = GetTokenValue(tokenBody);
                }
                catch
                {
                    // A body that is not valid JSON is passed on as it arrived.
                    newBodyStr = requestBody;
                }

                if (string.IsNullOrWhiteSpace(newBodyStr))
                {
                    // An empty unwrapped result, as from {} or an empty body, stops the request
                    // with a FormatException.
                    throw new FormatException($"Bad data packet in request {route}");
                }

                var bytes = Encoding.UTF8.GetBytes(newBodyStr);

                memStreamRequest = new MemoryStream(bytes);

                context.Request.Body = memStreamRequest;
            }

            await next(context);

            memStreamRequest.Close();
            memStreamRequest.Dispose();
        }

        private string GetTokenValue(JToken bodyToken)
        {
            if (bodyToken.First is JProperty property)
            {
                // For a string value the text is returned without its quotes.
                return property.Value.ToString();
            }

            // When the first child is not a property, as in an array, the text of that first
            // element is used.
            return bodyToken.First?.ToString();
        }
    }
}
