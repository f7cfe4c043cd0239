using System;
using Brarovo.Framework.Data;

namespace Brarovo.Data 
{
    /// <summary>
    /// Акт возврата розничной реализации.
    /// </summary>
    [DataClass("SalesReturnDocument")]
    public class SalesReturnDocument : AbstractSalesDocument
    {
        /// <summary>
        /// Вернуть тип документа.
        /// </summary>
        public override DocumentType DocumentType { get { return DocumentType.SALES_RETURN_DOCUMENT; } }

        /// <summary>
        /// Конструктор для SQL-Net.
        /// </summary>
        protected SalesReturnDocument() { }

        /// <summary>
        /// Конструктор по умолчанию.
        /// </summary>
        public SalesReturnDocument(Guid id, DateTime dateIncoming, string documentNumber, DocumentStatus status, User supplier, Account revenueAccount, Account revenueDebitAccount, Account accountTo, Account discountsAccount)
            : base(id, dateIncoming, documentNumber, status, supplier, revenueAccount, revenueDebitAccount, accountTo, discountsAccount) {}
        
        /// <summary>
        /// Конструктор.
        /// </summary>
        public SalesReturnDocument(Guid id, DateTime dateIncoming, string documentNumber)
            : base(id, dateIncoming, documentNumber) {}
    }
}
