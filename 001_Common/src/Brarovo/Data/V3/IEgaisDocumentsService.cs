/*
 * Declares operations over EgaisAbstractDocument and EgaisAbstractInternalDocument: lookups by
 * Guid, by string reg id and by date range, delete and undelete, save with a
 * DocumentValidationResult, query requests that return EgaisQueryOrganization or
 * EgaisResendInvoiceSendResult, and a paired start and stop call. Each operation comes as a
 * returned IServiceMethodCall, as an AsyncErrorHandler plus result-handler pair, and as a Task
 * taking asyncState and an optional requestTimeout. Operations without a result use object as the
 * type argument and a parameterless Action as the callback.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Brarovo.Data.V3
{
    public interface IEgaisDocumentsService
    {
        /// <summary>
        /// The reg ids arrive as a HashSet, so duplicates collapse before the call; the
        /// skipValidation flag and the EgaisResendInvoiceSendResult type are shared with
        /// SendQueryResendInvoiceDocument, which takes one stored document id instead.
        /// </summary>
        IServiceMethodCall<EgaisResendInvoiceSendResult> CreateAndSendQueryResendInvoices(string sourceRarId, HashSet<string> wbRegIds, bool skipValidation);
        void CreateAndSendQueryResendInvoices(string sourceRarId, HashSet<string> wbRegIds, bool skipValidation, AsyncErrorHandler errorHandler, Action<EgaisResendInvoiceSendResult> resultHandler);
        Task<EgaisResendInvoiceSendResult> CreateAndSendQueryResendInvoices(string sourceRarId, HashSet<string> wbRegIds, bool skipValidation, Object asyncState, TimeSpan? requestTimeout = null);

        /// <summary>
        /// The department is passed as a full DepartmentEntity rather than an id, the keys as a
        /// duplicate-free set of strings, and the result comes back as a bare int.
        /// </summary>
        IServiceMethodCall<int> CreateMarkBalanceRequestsForBRegIds(string sourceRarId, DepartmentEntity department, HashSet<string> bRegIds);
        void CreateMarkBalanceRequestsForBRegIds(string sourceRarId, DepartmentEntity department, HashSet<string> bRegIds, AsyncErrorHandler errorHandler, Action<int> resultHandler);
        Task<int> CreateMarkBalanceRequestsForBRegIds(string sourceRarId, DepartmentEntity department, HashSet<string> bRegIds, Object asyncState, TimeSpan? requestTimeout = null);

        /// <summary>
        /// Pairs with UnDeleteDocument: both take a nullable document id and return a bool rather
        /// than the document.
        /// </summary>
        IServiceMethodCall<bool> DeleteDocument(Guid? documentId);
        void DeleteDocument(Guid? documentId, AsyncErrorHandler errorHandler, Action<bool> resultHandler);
        Task<bool> DeleteDocument(Guid? documentId, Object asyncState, TimeSpan? requestTimeout = null);

        /// <summary>
        /// Keys on a Guid, while GetEgaisDocumentByRegId keys on a string; both also need the
        /// EgaisDocumentTypes value and return a single EgaisAbstractDocument.
        /// </summary>
        IServiceMethodCall<EgaisAbstractDocument> GetEgaisDocument(EgaisDocumentTypes documentType, Guid? id);
        void GetEgaisDocument(EgaisDocumentTypes documentType, Guid? id, AsyncErrorHandler errorHandler, Action<EgaisAbstractDocument> resultHandler);
        Task<EgaisAbstractDocument> GetEgaisDocument(EgaisDocumentTypes documentType, Guid? id, Object asyncState, TimeSpan? requestTimeout = null);

        IServiceMethodCall<EgaisAbstractDocument> GetEgaisDocumentByRegId(EgaisDocumentTypes documentType, string id);
        void GetEgaisDocumentByRegId(EgaisDocumentTypes documentType, string id, AsyncErrorHandler errorHandler, Action<EgaisAbstractDocument> resultHandler);
        Task<EgaisAbstractDocument> GetEgaisDocumentByRegId(EgaisDocumentTypes documentType, string id, Object asyncState, TimeSpan? requestTimeout = null);

        /// <summary>
        /// Both date bounds are nullable and includeDeleted has no default; departments are given
        /// as Guid ids while connections are full EgaisConnectionSettings objects.
        /// </summary>
        IServiceMethodCall<List<EgaisAbstractDocument>> GetEgaisDocuments(DateTime? dateFrom, DateTime? dateTo, bool includeDeleted, ICollection<Guid> departmentIds, ICollection<EgaisConnectionSettings> connections);
        void GetEgaisDocuments(DateTime? dateFrom, DateTime? dateTo, bool includeDeleted, ICollection<Guid> departmentIds, ICollection<EgaisConnectionSettings> connections, AsyncErrorHandler errorHandler, Action<List<EgaisAbstractDocument>> resultHandler);
        Task<List<EgaisAbstractDocument>> GetEgaisDocuments(DateTime? dateFrom, DateTime? dateTo, bool includeDeleted, ICollection<Guid> departmentIds, ICollection<EgaisConnectionSettings> connections, Object asyncState, TimeSpan? requestTimeout = null);

        /// <summary>
        /// Returns EgaisAbstractInternalDocument items, the same type SaveOrUpdateDocument accepts,
        /// and filters by string ids instead of departments or connection settings.
        /// </summary>
        IServiceMethodCall<List<EgaisAbstractInternalDocument>> GetEgaisDocumentsForAlcoholJournal(DateTime? dateFrom, DateTime? dateTo, ICollection<string> fsRarIds);
        void GetEgaisDocumentsForAlcoholJournal(DateTime? dateFrom, DateTime? dateTo, ICollection<string> fsRarIds, AsyncErrorHandler errorHandler, Action<List<EgaisAbstractInternalDocument>> resultHandler);
        Task<List<EgaisAbstractInternalDocument>> GetEgaisDocumentsForAlcoholJournal(DateTime? dateFrom, DateTime? dateTo, ICollection<string> fsRarIds, Object asyncState, TimeSpan? requestTimeout = null);

        /// <summary>
        /// Keyed by one invoice id yet returns a collection of EgaisMarkConfirm, so zero or several
        /// entries can come back.
        /// </summary>
        IServiceMethodCall<ICollection<EgaisMarkConfirm>> GetEgaisMarkConfirmByInvoiceId(Guid? id);
        void GetEgaisMarkConfirmByInvoiceId(Guid? id, AsyncErrorHandler errorHandler, Action<ICollection<EgaisMarkConfirm>> resultHandler);
        Task<ICollection<EgaisMarkConfirm>> GetEgaisMarkConfirmByInvoiceId(Guid? id, Object asyncState, TimeSpan? requestTimeout = null);

        /// <summary>
        /// Takes a whole EgaisBalanceDocument and returns a string-to-int Dictionary; its keys
        /// follow the same bRegId naming as the set passed to CreateMarkBalanceRequestsForBRegIds.
        /// </summary>
        IServiceMethodCall<Dictionary<string, int>> GetMarkCountByBRegId(EgaisBalanceDocument balanceDocument);
        void GetMarkCountByBRegId(EgaisBalanceDocument balanceDocument, AsyncErrorHandler errorHandler, Action<Dictionary<string, int>> resultHandler);
        Task<Dictionary<string, int>> GetMarkCountByBRegId(EgaisBalanceDocument balanceDocument, Object asyncState, TimeSpan? requestTimeout = null);

        /// <summary>
        /// Returns a DocumentValidationResult, the same result type used by the balance-request and
        /// front-side mark-confirm saves.
        /// </summary>
        IServiceMethodCall<DocumentValidationResult> SaveOrUpdateDocument(EgaisAbstractInternalDocument newDocument);
        void SaveOrUpdateDocument(EgaisAbstractInternalDocument newDocument, AsyncErrorHandler errorHandler, Action<DocumentValidationResult> resultHandler);
        Task<DocumentValidationResult> SaveOrUpdateDocument(EgaisAbstractInternalDocument newDocument, Object asyncState, TimeSpan? requestTimeout = null);

        /// <summary>
        /// Yields no value: the call object and Task are typed object and the callback is a
        /// parameterless Action, so success is signalled only by the absence of an error.
        /// </summary>
        IServiceMethodCall<object> SendDocument(Guid? documentId);
        void SendDocument(Guid? documentId, AsyncErrorHandler errorHandler, Action resultHandler);
        Task<object> SendDocument(Guid? documentId, Object asyncState, TimeSpan? requestTimeout = null);

        /// <summary>
        /// The extra parameters go as a string-to-string Dictionary next to a source id string and
        /// an EgaisApiVersion; the result type is shared with SendNewSetTtnVersionRequest.
        /// </summary>
        IServiceMethodCall<EgaisQueryOrganization> SendNewQueryOrganizationRequest(string sourceRarId, EgaisApiVersion apiVersion, Dictionary<string, string> parameters);
        void SendNewQueryOrganizationRequest(string sourceRarId, EgaisApiVersion apiVersion, Dictionary<string, string> parameters, AsyncErrorHandler errorHandler, Action<EgaisQueryOrganization> resultHandler);
        Task<EgaisQueryOrganization> SendNewQueryOrganizationRequest(string sourceRarId, EgaisApiVersion apiVersion, Dictionary<string, string> parameters, Object asyncState, TimeSpan? requestTimeout = null);

        /// <summary>
        /// Returns an EgaisQueryOrganization like SendNewQueryOrganizationRequest, though its only
        /// inputs are a source id and an EgaisApiVersion.
        /// </summary>
        IServiceMethodCall<EgaisQueryOrganization> SendNewSetTtnVersionRequest(string sourceRarId, EgaisApiVersion newWayBillVersion);
        void SendNewSetTtnVersionRequest(string sourceRarId, EgaisApiVersion newWayBillVersion, AsyncErrorHandler errorHandler, Action<EgaisQueryOrganization> resultHandler);
        Task<EgaisQueryOrganization> SendNewSetTtnVersionRequest(string sourceRarId, EgaisApiVersion newWayBillVersion, Object asyncState, TimeSpan? requestTimeout = null);

        IServiceMethodCall<EgaisResendInvoiceSendResult> SendQueryResendInvoiceDocument(Guid? documentId, bool skipValidation);
        void SendQueryResendInvoiceDocument(Guid? documentId, bool skipValidation, AsyncErrorHandler errorHandler, Action<EgaisResendInvoiceSendResult> resultHandler);
        Task<EgaisResendInvoiceSendResult> SendQueryResendInvoiceDocument(Guid? documentId, bool skipValidation, Object asyncState, TimeSpan? requestTimeout = null);

        /// <summary>
        /// Forms a pair with StopDocumentUpdates on the same nullable id, each returning a bool;
        /// only this start call takes the breakLock flag.
        /// </summary>
        IServiceMethodCall<bool> StartDocumentUpdates(Guid? documentId, bool breakLock);
        void StartDocumentUpdates(Guid? documentId, bool breakLock, AsyncErrorHandler errorHandler, Action<bool> resultHandler);
        Task<bool> StartDocumentUpdates(Guid? documentId, bool breakLock, Object asyncState, TimeSpan? requestTimeout = null);

        IServiceMethodCall<bool> StopDocumentUpdates(Guid? documentId);
        void StopDocumentUpdates(Guid? documentId, AsyncErrorHandler errorHandler, Action<bool> resultHandler);
        Task<bool> StopDocumentUpdates(Guid? documentId, Object asyncState, TimeSpan? requestTimeout = null);

        IServiceMethodCall<bool> UnDeleteDocument(Guid? documentId);
        void UnDeleteDocument(Guid? documentId, AsyncErrorHandler errorHandler, Action<bool> resultHandler);
        Task<bool> UnDeleteDocument(Guid? documentId, Object asyncState, TimeSpan? requestTimeout = null);
    }
}
