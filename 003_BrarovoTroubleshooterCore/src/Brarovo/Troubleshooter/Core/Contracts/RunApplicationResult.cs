/*
 * Data contract for the outcome of running an application: a result code and an exit code that may
 * be null. Both properties serialize under lower-case names and are set only by the constructor.
 */
using System.Runtime.Serialization;

namespace Brarovo.Troubleshooter.Core.Contracts
{
    [DataContract]
    public class RunApplicationResult
    {
        public RunApplicationResult(ExecuteApplicationResult executionResult, int? exitCode)
        {
            ExecutionResult = executionResult;
            ExitCode = exitCode;
        }

        public enum ExecuteApplicationResult
        {
            Success = 1,
            FileNotExists,
            SignatureIsInvalid,
            CompletedWithCode,
            UnknownError = 100
        }

        [DataMember(Name = "executionResult")]
        public ExecuteApplicationResult ExecutionResult { get; private set; }

        [DataMember(Name = "exitCode")]
        public int? ExitCode { get; private set; }
    }
}
