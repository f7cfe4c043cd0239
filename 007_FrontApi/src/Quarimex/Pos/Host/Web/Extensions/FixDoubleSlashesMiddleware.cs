/*
 * Middleware that collapses doubled slashes in the request path before later steps read it.
 * Replace makes one pass, so "/a///b" becomes "/a//b".
 */
using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;

namespace Quarimex.Pos.Host.Web.Extensions
{
    internal class FixDoubleSlashesMiddleware
    {
        private readonly RequestDelegate next;
        public FixDoubleSlashesMiddleware(RequestDelegate next)
        {
            this.next = next;
        }

        public async Task Invoke(HttpContext context)
        {
            if (context.Request.Path.Value?.Contains("//") ?? false)
            {
                context.Request.Path = context.Request.Path.Value.Replace("//", "/");
            }
            await next.Invoke(context);
        }
    }
}
