using System;
using Brarovo.Framework.Data;

namespace Brarovo.Data 
{
    /// <summary>
    /// Элемент документа "Акт возврата розничной продажи".
    /// </summary>
    [DataClass("SalesReturnDocumentItem")]
    public class SalesReturnDocumentItem : AbstractAssemblyWriteoffOutgoingItem
    {
        /// <summary>
        /// Конструктор для SQL-Net.
        /// </summary>
        protected SalesReturnDocumentItem() { }

        /// <summary>
        /// Конструктор.
        /// </summary>
        public SalesReturnDocumentItem(Guid id, int num, Product product, decimal amount, MeasureUnit amountUnit, AbstractInvoiceDocument invoice, Store store, string code, decimal? price, MeasureUnit priceUnit, decimal? sum, ProductSize productSize, decimal amountFactor)
            : base(id, num, product, amount, amountUnit, invoice, store, code, price, priceUnit, sum, productSize, amountFactor) { }

        /// <summary>
        /// Конструктор.
        /// </summary>
        public SalesReturnDocumentItem(Guid id, Product product, decimal amount, AbstractInvoiceDocument invoice, decimal amountFactor) 
            : base(id, product, amount, invoice, amountFactor) { }
    }
}
