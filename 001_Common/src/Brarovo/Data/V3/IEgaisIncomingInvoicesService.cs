/*
 * Declares five operations on EgaisIncomingInvoice, each in call-object, callback and Task forms:
 * three take a nullable invoice id and return the invoice, one takes an EgaisIncomingInvoice and
 * returns an IncomingInvoice, and one saves an invoice with two flags and returns an
 * EgaisInvoiceSaveResult.
 */
using System;
using System.Threading.Tasks;

namespace Brarovo.Data.V3
{
    public interface IEgaisIncomingInvoicesService
    {
        /// <summary>
        /// Confirm, Edit and Reject share this shape: a nullable id in and an EgaisIncomingInvoice
        /// out, so the caller gets the invoice object back rather than a flag.
        /// </summary>
        IServiceMethodCall<EgaisIncomingInvoice> ConfirmEgaisInvoice(Guid? egaisInvoiceId);
        void ConfirmEgaisInvoice(Guid? egaisInvoiceId, AsyncErrorHandler errorHandler, Action<EgaisIncomingInvoice> resultHandler);
        Task<EgaisIncomingInvoice> ConfirmEgaisInvoice(Guid? egaisInvoiceId, Object asyncState, TimeSpan? requestTimeout = null);

        /// <summary>
        /// The input is the whole invoice object, not an id, and the result is of the different
        /// IncomingInvoice type.
        /// </summary>
        IServiceMethodCall<IncomingInvoice> CreateInvoice(EgaisIncomingInvoice egaisInvoice);
        void CreateInvoice(EgaisIncomingInvoice egaisInvoice, AsyncErrorHandler errorHandler, Action<IncomingInvoice> resultHandler);
        Task<IncomingInvoice> CreateInvoice(EgaisIncomingInvoice egaisInvoice, Object asyncState, TimeSpan? requestTimeout = null);

        IServiceMethodCall<EgaisIncomingInvoice> EditEgaisInvoice(Guid? egaisInvoiceId);
        void EditEgaisInvoice(Guid? egaisInvoiceId, AsyncErrorHandler errorHandler, Action<EgaisIncomingInvoice> resultHandler);
        Task<EgaisIncomingInvoice> EditEgaisInvoice(Guid? egaisInvoiceId, Object asyncState, TimeSpan? requestTimeout = null);

        IServiceMethodCall<EgaisIncomingInvoice> RejectEgaisInvoice(Guid? egaisInvoiceId);
        void RejectEgaisInvoice(Guid? egaisInvoiceId, AsyncErrorHandler errorHandler, Action<EgaisIncomingInvoice> resultHandler);
        Task<EgaisIncomingInvoice> RejectEgaisInvoice(Guid? egaisInvoiceId, Object asyncState, TimeSpan? requestTimeout = null);

        /// <summary>
        /// The two supplier-product bools are separate arguments with no defaults, so every caller
        /// sets both; the result type differs from the DocumentValidationResult that the other
        /// saves return.
        /// </summary>
        IServiceMethodCall<EgaisInvoiceSaveResult> SaveEgaisIncomingInvoice(EgaisIncomingInvoice egaisInvoice, bool updateSupplierProducts, bool allowSupplierProductsUpdate);
        void SaveEgaisIncomingInvoice(EgaisIncomingInvoice egaisInvoice, bool updateSupplierProducts, bool allowSupplierProductsUpdate, AsyncErrorHandler errorHandler, Action<EgaisInvoiceSaveResult> resultHandler);
        Task<EgaisInvoiceSaveResult> SaveEgaisIncomingInvoice(EgaisIncomingInvoice egaisInvoice, bool updateSupplierProducts, bool allowSupplierProductsUpdate, Object asyncState, TimeSpan? requestTimeout = null);
    }
}
