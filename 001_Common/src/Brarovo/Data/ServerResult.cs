namespace Brarovo.Data
{
    public sealed class ServerResult<T>
    {
        readonly ResultValue<T> resultValue;
        private readonly ResultValue<T> emptyResultValue = new ResultValue<T>();

        public ServerResult()
        {
        }

        public T Value => (this.resultValue ?? this.emptyResultValue).R;

        public bool Success => this.Status == ServiceResultStatus.SUCCESS;

        public ServiceResultStatus Status { get; init; }

        public RestApiCallErrorsContainer ErrorsContainer { get; init; }

        public RestApiCallSystemInfoContainer SystemInfoContainer { get; init; }

        public string RequestUri { get; set; }
    }

    public sealed class ResultValue<T>
    {
        public ResultValue() { }

        public T R { get; init; }
    }

    public sealed class RestApiCallErrorsContainer
    {
        public RestApiCallErrorsContainer(){}

        public RestApiError RootError { get; init; }
    }

    public sealed class RestApiError
    {
        public RestApiError() { }
        public string LocalizedErrorHeader { get; init; }

        public string SystemErrorMessage { get; init; }

        public string ErrorStackTrace { get; init; }
    }

    public sealed class RestApiCallSystemInfoContainer
    {
        public RestApiCallSystemInfoContainer(){}
        public LicenseInfoResult LicenseInfo { get; init; }
    }
}
