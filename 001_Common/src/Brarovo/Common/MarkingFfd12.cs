/*
 * Carries a marking record as plain settable data (barcode strings, an integer status and an
 * optional fractional amount with unit), registered under the name passed to DataClass.
 */
using System.Collections.Generic;
using Brarovo.Framework.Data;

namespace Brarovo.Common
{
	[DataClass("MarkingFfd12")]
	public class MarkingFfd12
    {
        /// <summary>
        /// Leaves every property at its default: a null list, null nullable values, zero status and
        /// a false flag.
        /// </summary>
        public MarkingFfd12()
        { }

	    /// <summary>
	    /// Assigns each argument unchanged with no checks; the barcodes list is kept by reference,
	    /// so later changes the caller makes to it show here.
	    /// </summary>
	    public MarkingFfd12(List<string> barcodes, int status, bool isFractionalAmount, int? amountNumerator,
	        int? amountDenominator, int? unit)
	    {
	        Barcodes = barcodes;
	        Status = status;
            IsFractionalAmount = isFractionalAmount;
            AmountNumerator = amountNumerator;
            AmountDenominator = amountDenominator;
            Unit = unit;
        }

        #region Settings

        public List<string> Barcodes { get; set; }
        public int Status { get; set; }
        public bool IsFractionalAmount { get; set; }
        public int? AmountNumerator { get; set; }
        public int? AmountDenominator { get; set; }
        public int? Unit { get; set; }

        #endregion
    }
}
