/*
 * Declares a single operation that takes a nullable date range and a HashSet of Guid document ids
 * and returns an AlcoholJournal, in call-object, callback and Task forms.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Brarovo.Data.V3
{
    public interface IEgaisDeclarationService
    {
        IServiceMethodCall<AlcoholJournal> BuildAlcoholSalesReport(DateTime? dateFrom, DateTime? dateTo, HashSet<Guid> egaisDocumentsIds);
        void BuildAlcoholSalesReport(DateTime? dateFrom, DateTime? dateTo, HashSet<Guid> egaisDocumentsIds, AsyncErrorHandler errorHandler, Action<AlcoholJournal> resultHandler);
        Task<AlcoholJournal> BuildAlcoholSalesReport(DateTime? dateFrom, DateTime? dateTo, HashSet<Guid> egaisDocumentsIds, Object asyncState, TimeSpan? requestTimeout = null);
    }
}
