using Quarimex.Pos.Contracts.Data;

namespace Quarimex.Pos.Contracts
{
    public interface IQuarimexPosConfigurationService
    {
        void UpdateSettings(QuarimexPosSettings settings);

        PingResult Ping();

        void ForceSynchronize();

        void ForceGetCommands();

        void RestartLocalDbInstance(string login, string password);

        void BackupLocalDbInstance(string login, string password);

        GrantAccessResult GrantAccess(string login, string password, string userName);
    }
}
