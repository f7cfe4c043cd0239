/*
 * Holds five settable boolean invoice options; each starts false, and the sealed class cannot be
 * subclassed.
 */
namespace Brarovo.Data
{
    public sealed class InvoiceSettings
    {
        public bool UseSalePrices { get; set; }

        public bool UseLastDate { get; set; }

        public bool UseLastStore { get; set; }

        public bool UseSupplierProducts { get; set; }

        public bool IncomingInvoiceIsInvoiceRequired { get; set; }
    }
}
