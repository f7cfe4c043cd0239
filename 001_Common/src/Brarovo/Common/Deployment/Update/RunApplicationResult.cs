/*
 * Result of running an application, carried by DataContract serialization as an execution code
 * plus an optional exit code. One constructor builds an outcome from a code, and the other turns
 * an exception into UnknownError.
 */
using System;
using System.Runtime.Serialization;

namespace Brarovo.Common.Deployment.Update
{
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Brarovo.Troubleshooter.Core.Contracts")]
    public class RunApplicationResult
    {
        /// <summary>
        /// The exit code defaults to null, so outcomes other than CompletedWithCode can omit it.
        /// </summary>
        public RunApplicationResult(ExecuteApplicationResult executionResult, int? exitCode = null)
        {
            ExecutionResult = executionResult;
            ExitCode = exitCode;
        }

        public RunApplicationResult(Exception error)
        {
            ExecutionResult = ExecuteApplicationResult.UnknownError;
            // A null exception throws at once; ExitCode stays null in this case.
            Error = error ?? throw new ArgumentNullException(nameof(error));
        }

        /// <summary>
        /// Numbering starts at 1, so FileNotExists is 2, SignatureIsInvalid 3, CompletedWithCode 4,
        /// and UnknownError is pinned at 100.
        /// </summary>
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

        /// <summary>
        /// Exception is sent to client from service only in case of UnknownError
        /// </summary>
        [IgnoreDataMember] 
        public Exception Error { get; private set; }

        public override string ToString()
        {
            // A null exit code prints empty parentheses, e.g. "Success ()"; exit code 3 gives
            // "CompletedWithCode (3)".
            return $"{ExecutionResult} ({ExitCode})";
        }
    }
}
