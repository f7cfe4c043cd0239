/*
 * Contract for storing Main's sync answer through an NHibernate session.
 */
using NHibernate;
using Quarimex.Server.Contracts.Data.Synchronize.MainToPos;

namespace midaRex.Pos.Synchronization.Processor
{
    public interface IImportProcessor
    {
        void Import(ISession session, SyncResponse data);
    }
}
