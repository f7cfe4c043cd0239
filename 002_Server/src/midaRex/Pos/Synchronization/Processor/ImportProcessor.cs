/*
 * Stores the data of Main's sync answer through the caller's session. Only the organization
 * settings are handled, and their update is handed to OrganizationSettingsManager with this
 * class's logger.
 */
using jalneLio.Common.Logging;
using NHibernate;
using Quarimex.Pos.Domain;
using Quarimex.Server.Contracts.Data.Synchronize.MainToPos;

namespace midaRex.Pos.Synchronization.Processor
{
    /// <summary>
    /// Stores what Main sent: the organization settings.
    /// </summary>
    public class ImportProcessor : IImportProcessor
    {
        private static readonly ILog Log = DaldeZaLogManager.GetLogger(typeof(ImportProcessor));

        public void Import(ISession session, SyncResponse data)
        {
            // An answer without organization settings leaves the stored ones untouched.
            if (data.OrganizationSettings != null)
            {
                OrganizationSettingsManager.UpdateSettings(session, data.OrganizationSettings, Log);
            }
        }
    }
}
