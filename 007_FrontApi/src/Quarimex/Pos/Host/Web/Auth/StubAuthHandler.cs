/*
 * Authentication handler that always succeeds and reads no header or token. Each call builds a
 * principal with one NameIdentifier claim set to an empty string and authentication type
 * StubAuthHandler. It returns the ticket under whatever scheme name the handler was registered
 * with.
 */
using System.Security.Claims;
using System.Text.Encodings.Web;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Authentication;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;

namespace Quarimex.Pos.Host.Web.Auth
{
    public class StubAuthHandler : AuthenticationHandler<StubAuthSchemeOptions>
    {
        public const string StubAuthScheme = "Stub";
        /// <summary>
        /// Regular-expression text whose named group token captures everything after the prefix
        /// "Stub ".
        /// </summary>
        public static readonly string Token = "Stub (?<token>.*)";

        public StubAuthHandler(IOptionsMonitor<StubAuthSchemeOptions> options, ILoggerFactory logger, UrlEncoder encoder, ISystemClock clock)
            : base(options, logger, encoder, clock)
        {
        }

        protected override Task<AuthenticateResult> HandleAuthenticateAsync()
        {
            var claimsIdentity = new ClaimsIdentity(new[] { new Claim(ClaimTypes.NameIdentifier, "") }, nameof(StubAuthHandler));
            var claimsPrincipal = new ClaimsPrincipal(claimsIdentity);

            return Task.FromResult(AuthenticateResult.Success(new AuthenticationTicket(claimsPrincipal, this.Scheme.Name)));
        }
    }
}
