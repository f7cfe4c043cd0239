/*
 * Entity for one cashier session, holding nullable start and close times and the cashier User.
 */
using System;
using Brarovo.Framework.Data;

// ReSharper disable ConvertToAutoProperty
namespace Brarovo.Data
{
	[DataClass("CashierSession")]
	public class CashierSession : Entity
	{
		private DateTime? started;

		private DateTime? closed;

		private User cashier;

		protected CashierSession()
		{
		}

		public CashierSession(Guid id, DateTime? started, DateTime? closed, User cashier)
			: base(id)
		{
			this.started = started;
			this.closed = closed;
			this.cashier = cashier;
		}

		/// <summary>
		/// Sets only the id, so started, closed and cashier stay null until they are assigned
		/// through the properties.
		/// </summary>
		public CashierSession(Guid id)
			: base(id)
		{
		}

		public DateTime? Started
		{
			get { return started; }
			set { started = value; }
		}

		public DateTime? Closed
		{
			get { return closed; }
			set { closed = value; }
		}

		public User Cashier
		{
			get { return cashier; }
			set { cashier = value; }
		}
	}
}
