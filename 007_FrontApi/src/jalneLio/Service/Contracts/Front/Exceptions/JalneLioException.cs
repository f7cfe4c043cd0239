using System;

namespace jalneLio.Service.Contracts.Front.Exceptions
{
    /// <summary>
    /// An error with the fault reason to give the front.
    /// </summary>
    public class JalneLioException : Exception
    {
        public FaultReason? FaultReason { get; set; }
    }
}
