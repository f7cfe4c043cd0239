/*
 * WCF contract for configuring and monitoring the POS service: settings update, a Ping status,
 * forced synchronization and command fetch, plus local database restart, backup and access grant.
 * Those last three each take a login and password.
 */
using System.ServiceModel;
using Quarimex.Pos.Contracts.Data;

namespace Quarimex.Pos.Contracts
{
    [ServiceContract]
    public interface IQuarimexPosConfigurationService
    {
        [OperationContract]
        void UpdateSettings(QuarimexPosSettings settings);

        [OperationContract]
        PingResult Ping();

        [OperationContract]
        void ForceSynchronize();

        [OperationContract]
        void ForceGetCommands();

        [OperationContract]
        void RestartLocalDbInstance(string login, string password);

        [OperationContract]
        void BackupLocalDbInstance(string login, string password);

        [OperationContract]
        GrantAccessResult GrantAccess(string login, string password, string userName);
    }
}
