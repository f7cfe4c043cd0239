/*
 * Wraps a server call's outcome: a status, error and system-info containers, the request URI, and
 * a typed value.
 */
namespace Brarovo.Data
{
    public sealed class ServerResult<T>
    {
        readonly ResultValue<T> resultValue;
        private readonly ResultValue<T> emptyResultValue = new ResultValue<T>();

        public ServerResult()
        {
        }

        /// <summary>
        /// Uses a default-constructed instance while resultValue is null, so there is always an
        /// object to read R from.
        /// </summary>
        public T Value => (this.resultValue ?? this.emptyResultValue).R;

        /// <summary>
        /// Only SUCCESS counts as success; any other status is treated as failure.
        /// </summary>
        public bool Success => this.Status == ServiceResultStatus.SUCCESS;

        public ServiceResultStatus Status { get; init; }

        public RestApiCallErrorsContainer ErrorsContainer { get; init; }

        public RestApiCallSystemInfoContainer SystemInfoContainer { get; init; }

        public string RequestUri { get; set; }
    }
}
