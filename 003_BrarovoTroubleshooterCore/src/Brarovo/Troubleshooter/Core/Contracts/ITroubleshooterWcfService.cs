/*
 * Service contract of the troubleshooter: describe the computer's components, stream collected
 * data for a request, and answer a liveness ping.
 */
using System.IO;
using System.ServiceModel;

namespace Brarovo.Troubleshooter.Core.Contracts
{
    [ServiceContract]
    public interface ITroubleshooterWcfService
    {
        [OperationContract]
        ComputerInfo GetComputerInfo();

        [OperationContract]
        Stream CollectData(CollectDataRequest request);

        [OperationContract]
        bool Ping();
    }
}
