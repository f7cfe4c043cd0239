/*
 * WCF contract whose single operation asynchronously runs an application from a path, signature
 * and parameters string.
 */
using System.ServiceModel;
using System.Threading.Tasks;

namespace Brarovo.Common.Deployment.Update
{
    [ServiceContract]
    public interface ITroubleshooterPipeService
    {
        [OperationContract]
        Task<RunApplicationResult> ExecuteApplicationAsync(string path, string signature, string parameters);
    }
}
