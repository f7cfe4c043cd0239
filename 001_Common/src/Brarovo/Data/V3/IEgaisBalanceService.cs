/*
 * Declares two service operations, each offered as a returned IServiceMethodCall, as an
 * error-and-result callback pair, and as a Task that also takes asyncState and an optional
 * requestTimeout.
 */
using System;
using System.Threading.Tasks;

namespace Brarovo.Data.V3
{
    public interface IEgaisBalanceService
    {
        IServiceMethodCall<DocumentValidationResult> SaveNewBalanceRequest(EgaisBalanceDocument newDocument);
        void SaveNewBalanceRequest(EgaisBalanceDocument newDocument, AsyncErrorHandler errorHandler, Action<DocumentValidationResult> resultHandler);
        Task<DocumentValidationResult> SaveNewBalanceRequest(EgaisBalanceDocument newDocument, Object asyncState, TimeSpan? requestTimeout = null);

        /// <summary>
        /// Yields no value, so the call object and the Task are typed object and the callback is a
        /// parameterless Action.
        /// </summary>
        IServiceMethodCall<object> SendBalanceRequest(Guid? documentId);
        void SendBalanceRequest(Guid? documentId, AsyncErrorHandler errorHandler, Action resultHandler);
        Task<object> SendBalanceRequest(Guid? documentId, Object asyncState, TimeSpan? requestTimeout = null);
    }
}
