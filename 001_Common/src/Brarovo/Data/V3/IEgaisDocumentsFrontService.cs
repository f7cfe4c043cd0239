/*
 * Declares three operations, each in call-object, callback and Task-with-timeout forms: two return
 * EgaisAbstractDocument results, one keyed by type and id and one by connection strings, and one
 * takes an EgaisMarkConfirm and returns a DocumentValidationResult.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Brarovo.Data.V3
{
    public interface IEgaisDocumentsFrontService
    {
        /// <summary>
        /// Although keyed by one type and one nullable id, it returns an ICollection of documents,
        /// so the caller must handle zero or several entries.
        /// </summary>
        IServiceMethodCall<ICollection<EgaisAbstractDocument>> GetEgaisDocumentForFront(EgaisDocumentTypes documentType, Guid? id);
        void GetEgaisDocumentForFront(EgaisDocumentTypes documentType, Guid? id, AsyncErrorHandler errorHandler, Action<ICollection<EgaisAbstractDocument>> resultHandler);
        Task<ICollection<EgaisAbstractDocument>> GetEgaisDocumentForFront(EgaisDocumentTypes documentType, Guid? id, Object asyncState, TimeSpan? requestTimeout = null);

        /// <summary>
        /// Takes plain connection strings, unlike GetEgaisDocuments, which takes
        /// EgaisConnectionSettings objects plus dates and department ids.
        /// </summary>
        IServiceMethodCall<List<EgaisAbstractDocument>> GetEgaisDocumentsForFront(ICollection<string> connections);
        void GetEgaisDocumentsForFront(ICollection<string> connections, AsyncErrorHandler errorHandler, Action<List<EgaisAbstractDocument>> resultHandler);
        Task<List<EgaisAbstractDocument>> GetEgaisDocumentsForFront(ICollection<string> connections, Object asyncState, TimeSpan? requestTimeout = null);

        IServiceMethodCall<DocumentValidationResult> SaveOrUpdateEgaisMarkConfirmFromFront(EgaisMarkConfirm newDocument);
        void SaveOrUpdateEgaisMarkConfirmFromFront(EgaisMarkConfirm newDocument, AsyncErrorHandler errorHandler, Action<DocumentValidationResult> resultHandler);
        Task<DocumentValidationResult> SaveOrUpdateEgaisMarkConfirmFromFront(EgaisMarkConfirm newDocument, Object asyncState, TimeSpan? requestTimeout = null);
    }
}
