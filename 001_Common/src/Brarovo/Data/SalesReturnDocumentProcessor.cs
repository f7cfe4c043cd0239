using Brarovo.Framework.Data;

namespace Brarovo.Data
{
    /// <summary>
    /// Акт возврата розничной реализации.
    /// </summary>
    [DataClass("SalesReturnDocumentProcessor")]
    public class SalesReturnDocumentProcessor : AbstractSalesDocumentProcessor
    {
        /// <summary>
        /// Конструктор по умолчанию.
        /// </summary>
        public SalesReturnDocumentProcessor()
            : base() { }
    }
}
