/*
 * Holds the data for a cash register cheque task: a list of sales, separate lists of increase and
 * discount items, nullable discount and increase values with their sums, storno and cancellation
 * flags, a cancelled sale number, table and order numbers, print options, and text printed before
 * and after the cheque. Both constructors create the three lists and set the four nullable amounts
 * to 0, so a new instance starts with empty collections and zero, not null, amounts. The public
 * constructor also passes success, id and deviceId to the base and stores the storno and
 * isCancellation flags.
 */
using System;
using System.Collections.Generic;
using Brarovo.Framework.Data;

// ReSharper disable ConvertToAutoProperty
namespace Brarovo.Data
{
	[DataClass("BillTask")]
	public class BillTask : CashRegisterTask
	{
		/// <summary>
		/// The field is readonly and only a getter exposes it, so callers fill this same list
		/// instance rather than replacing it; the discounts list below works the same way.
		/// </summary>
		private readonly IList<ChequeTaskDiscountIncreaseItem> increases;

		private readonly IList<ChequeTaskDiscountIncreaseItem> discounts;

		private decimal resultSum;

		private bool isBuy;

		/// <summary>
		/// Both constructors assign a new empty list and the field is readonly, so Sales never
		/// returns null on a constructed instance.
		/// </summary>
		[NotNullField, HasDefaultValue]
		private readonly List<ChequeSale> sales;

		private bool storno;

		private bool isCancellation;

		[HasDefaultValue]
		private int cancellingSaleNumber;

		[HasDefaultValue]
		private decimal? discount;

		[HasDefaultValue]
		private decimal? increase;

		[HasDefaultValue]
		private decimal? discountSum;

		[HasDefaultValue]
		private decimal? increaseSum;

		private string tableNumber;

		[HasDefaultValue]
		private int orderNum;

		[HasDefaultValue]
		private int tableNum;

		[HasDefaultValue]
		private bool printNds;

		[HasDefaultValue]
		private bool printArticle;

		private string textAfterCheque;

		private string textBeforeCheque;

		public IList<ChequeTaskDiscountIncreaseItem> Increases => increases;

		public IList<ChequeTaskDiscountIncreaseItem> Discounts => discounts;

		public decimal ResultSum
		{
			get { return resultSum; }
			set { resultSum = value; }
		}

		public bool IsBuy
		{
			get { return isBuy; }
			set { isBuy = value; }
		}

		/// <summary>
		/// Relies on the implicit base constructor call and leaves storno and isCancellation at
		/// false; only the lists and the zero amounts are set.
		/// </summary>
		protected BillTask()
		{
			increases = new List<ChequeTaskDiscountIncreaseItem>();
			discounts = new List<ChequeTaskDiscountIncreaseItem>();
			sales = new List<ChequeSale>();
			discount = 0;
			increase = 0;
			discountSum = 0;
			increaseSum = 0;
		}

		/// <summary>
		/// Everything except storno and isCancellation starts at its default or the zero values
		/// below, and is filled later through the setters.
		/// </summary>
		public BillTask(bool success, Guid? id, Guid? deviceId, bool storno, bool isCancellation)
			: base(success, id, deviceId)
		{
			increases = new List<ChequeTaskDiscountIncreaseItem>();
			discounts = new List<ChequeTaskDiscountIncreaseItem>();
			sales = new List<ChequeSale>();
			discount = 0;
			increase = 0;
			discountSum = 0;
			increaseSum = 0;

			this.storno = storno;
			this.isCancellation = isCancellation;
		}

		public List<ChequeSale> Sales => sales;

		public bool Storno
		{
			get { return storno; }
			set { storno = value; }
		}
		public bool IsCancellation
		{
			get { return isCancellation; }
			set { isCancellation = value; }
		}

		public int CancellingSaleNumber
		{
			get { return cancellingSaleNumber; }
			set { cancellingSaleNumber = value; }
		}

		public decimal? Discount
		{
			get { return discount; }
			set { discount = value; }
		}

		public decimal? Increase
		{
			get { return increase; }
			set { increase = value; }
		}

		public decimal? DiscountSum
		{
			get { return discountSum; }
			set { discountSum = value; }
		}

		public decimal? IncreaseSum
		{
			get { return increaseSum; }
			set { increaseSum = value; }
		}

		public string TableNumber
		{
			get { return tableNumber; }
			set { tableNumber = value; }
		}

		public int OrderNum
		{
			get { return orderNum; }
			set { orderNum = value; }
		}

		public int TableNum
		{
			get { return tableNum; }
			set { tableNum = value; }
		}

		public bool PrintNds
		{
			get { return printNds; }
			set { printNds = value; }
		}

		public bool PrintArticle
		{
			get { return printArticle; }
			set { printArticle = value; }
		}

		public string TextAfterCheque
		{
			get { return textAfterCheque; }
			set { textAfterCheque = value; }
		}

		public string TextBeforeCheque
		{
			get { return textBeforeCheque; }
			set { textBeforeCheque = value; }
		}
	}
}
