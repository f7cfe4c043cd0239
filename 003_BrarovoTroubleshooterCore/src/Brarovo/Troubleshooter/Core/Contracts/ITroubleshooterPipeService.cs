using System.ServiceModel;

namespace Brarovo.Troubleshooter.Core.Contracts
{
    /// <summary>
    /// The local named-pipe service; the client copy is Brarovo.Common.Deployment.Update.ITroubleshooterPipeService.
    /// </summary>
    [ServiceContract]
    public interface ITroubleshooterPipeService
    {
        /// <summary>
        /// Runs the executable only when the signature verifies its bytes against one of the
        /// service's public keys.
        /// </summary>
        [OperationContract]
        RunApplicationResult ExecuteApplication(string path, string signature, string parameters, int preferredSessionId = 0);
    }
}
