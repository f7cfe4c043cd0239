/*
 * Wrapper that carries license info from a REST call.
 */
namespace Brarovo.Data
{
    public sealed class RestApiCallSystemInfoContainer
    {
        public RestApiCallSystemInfoContainer(){}
        public LicenseInfoResult LicenseInfo { get; init; }
    }
}
