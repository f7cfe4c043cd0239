/*
 * Options for the stub authentication scheme, adding nothing to the base options.
 */
using Microsoft.AspNetCore.Authentication;

namespace Quarimex.Pos.Host.Web.Auth
{
    public class StubAuthSchemeOptions : AuthenticationSchemeOptions
    {
    }
}
