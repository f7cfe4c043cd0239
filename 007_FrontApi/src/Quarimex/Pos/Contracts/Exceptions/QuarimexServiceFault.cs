namespace Quarimex.Pos.Contracts.Exceptions
{
    /// <summary>
    /// The fault the POS API answers with: the error and the message to show on the front.
    /// </summary>
    public class QuarimexServiceFault
    {
        public QuarimexServiceFault(string errorMessage, string frontMessage)
        {
            ErrorMessage = errorMessage;
            FrontMessage = frontMessage;
        }

        public string ErrorMessage { get; }

        public string FrontMessage { get; }

        public QuarimexFaultReason FaultReason { get; set; }
    }
}
