/*
 * Cash register task that carries one value, the customer display idle time in milliseconds, set
 * by the public constructor or the property.
 */
using System;
using Brarovo.Framework.Data;

namespace Brarovo.Data
{
	[DataClass("CustomerDisplayIdleTask")]
	public class CustomerDisplayIdleTask : CashRegisterTask
	{
		private int timeToIdleMillis;

		protected CustomerDisplayIdleTask()
		{
		}

		public CustomerDisplayIdleTask(bool success, Guid? id, Guid? deviceId, int timeToIdleMillis) : base(success, id, deviceId)
		{
			this.timeToIdleMillis = timeToIdleMillis;
		}

		public int TimeToIdleMillis
		{
			get { return timeToIdleMillis; }
			set { timeToIdleMillis = value; }
		}
	}
}
