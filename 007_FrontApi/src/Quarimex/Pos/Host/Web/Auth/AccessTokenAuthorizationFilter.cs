/*
 * Checks each MVC request before its action runs and records caller data in ThreadLocalCollection.
 * Requests with an anonymous-allowing filter pass untouched. Requests whose path contains
 * getAccessToken only have their client address and user agent recorded. Every other request must
 * carry an AccessToken header that decrypts to a terminal token, or it fails with 401; its
 * terminal id and terminal group id are then stored.
 */
using System;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using daldeZa.Auth.Security;
using midaRex.Pos.Common;
using jalneLio.Common.Exceptions;
using jalneLio.Common.Logging;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc.Authorization;
using Microsoft.AspNetCore.Mvc.Filters;
using Microsoft.Extensions.Primitives;

namespace Quarimex.Pos.Host.Web.Auth
{
    public class AccessTokenAuthorizationFilter : IAsyncAuthorizationFilter
    {
        public Task OnAuthorizationAsync(AuthorizationFilterContext context)
        {
            if (context.Filters.FirstOrDefault(f => f is IAllowAnonymousFilter) != null)
            {
                return Task.CompletedTask;
            }

            var request = context.HttpContext.Request;
            // This is a case-sensitive substring test, so any path containing getAccessToken takes
            // this branch. It runs before the token check, so these requests never need an
            // AccessToken header.
            if (request.Path.Value.Contains("getAccessToken"))
            {
                var reqRemoteIp = request.HttpContext.Connection.RemoteIpAddress;
                var forwardedFor = request.Headers.Keys.Contains("X-Forwarded-For") ? request.Headers["X-Forwarded-For"].ToString() : "undefined";
                // The connection's own remote address wins. X-Forwarded-For, or the literal text
                // undefined when that header is absent, is used only if RemoteIpAddress is null.
                var remoteIp = !(reqRemoteIp is null) ? reqRemoteIp.ToString() : forwardedFor;

                var userAgent = request.Headers["User-Agent"];

                ThreadLocalCollection.SetIfHasValue("clientAddress", remoteIp);
                ThreadLocalCollection.SetIfHasValue("clientUserAgent", userAgent);
                return Task.CompletedTask;
            }

            var accessTokenService = CommonServiceLocator.ServiceLocator.Current.GetInstance<IAccessTokenService<IAccessTokenData, IAccessToken>>();
            
            ThroughCorrelationId.GenerateCorrelationIdIfEmpty();

            var tokenRaw = request.Headers["AccessToken"];

            var terminalAccessToken = accessTokenService.DecryptAndCheck(tokenRaw) as ITerminalAccessToken;
            // A null here covers both a null result from DecryptAndCheck and any token that is not
            // an ITerminalAccessToken.
            if (terminalAccessToken == null)
            {
                throw new ApiException("Wrong access token", HttpStatusCode.Unauthorized);
            }

            ThreadLocalCollection.SetValue("terminalId", terminalAccessToken.TerminalId);

            string terminalGroupId = request.Headers["terminalGroupId"];
            ThreadLocalCollection.SetValue("terminalGroupId", terminalGroupId);

            return Task.CompletedTask;
        }
    }
}
