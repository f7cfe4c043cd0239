/*
 * Wrapper that carries one root error from a REST call.
 */
namespace Brarovo.Data
{
    public sealed class RestApiCallErrorsContainer
    {
        public RestApiCallErrorsContainer(){}

        public RestApiError RootError { get; init; }
    }
}
