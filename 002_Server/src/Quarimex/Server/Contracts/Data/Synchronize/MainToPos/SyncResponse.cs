/*
 * Main-to-POS sync reply carrying a revision number and the organization's settings.
 */
using Quarimex.Pos.Domain.BO;

namespace Quarimex.Server.Contracts.Data.Synchronize.MainToPos
{
    public class SyncResponse
    {
        public long Revision { get; set; }
        public OrganizationSettings OrganizationSettings { get; set; }
    }
}
