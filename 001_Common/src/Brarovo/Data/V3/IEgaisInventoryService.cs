/*
 * Declares one report operation that returns an EgaisInventoryReport from three bool switches, a
 * string id, departments, a nullable date range and a collection of Guid document ids, offered in
 * call-object, callback and Task forms.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Brarovo.Data.V3
{
    public interface IEgaisInventoryService
    {
        /// <summary>
        /// The three bools are independent, so eight combinations can be passed, all false
        /// included; departments go in as full DepartmentEntity objects while documents go in as
        /// plain Guid ids.
        /// </summary>
        IServiceMethodCall<EgaisInventoryReport> BuildInventoryReport(bool computeInternalBalances, bool computeInternalMovement, bool computeEgaisBalances, string fsRarId, ICollection<DepartmentEntity> departments, DateTime? dateFrom, DateTime? dateTo, ICollection<Guid> braratroDocumentIds);
        void BuildInventoryReport(bool computeInternalBalances, bool computeInternalMovement, bool computeEgaisBalances, string fsRarId, ICollection<DepartmentEntity> departments, DateTime? dateFrom, DateTime? dateTo, ICollection<Guid> braratroDocumentIds, AsyncErrorHandler errorHandler, Action<EgaisInventoryReport> resultHandler);
        Task<EgaisInventoryReport> BuildInventoryReport(bool computeInternalBalances, bool computeInternalMovement, bool computeEgaisBalances, string fsRarId, ICollection<DepartmentEntity> departments, DateTime? dateFrom, DateTime? dateTo, ICollection<Guid> braratroDocumentIds, Object asyncState, TimeSpan? requestTimeout = null);
    }
}
