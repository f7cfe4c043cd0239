/*
 * Cash register task carrying one nullable decimal sum, which is passed to the public constructor
 * or set later through Sum.
 */
using System;
using Brarovo.Framework.Data;

namespace Brarovo.Data
{
	[DataClass("PayInTask")]
	public class PayInTask : CashRegisterTask
	{
		private decimal? sum;

		protected PayInTask()
		{
		}

		public PayInTask(bool success, Guid? id, Guid? deviceId, decimal? sum) : base(success, id, deviceId)
		{
			this.sum = sum;
		}

		public decimal? Sum
		{
			get { return sum; }
			set { sum = value; }
		}
	}
}
