/*
 * Agent task, not a cash register task, holding a collection of CashRegisterStatusField values;
 * neither constructor creates the collection, so it stays null until it is assigned.
 */
using System;
using System.Collections.Generic;
using Brarovo.Framework.Data;

namespace Brarovo.Data
{
	[DataClass("GetCashRegisterStatusTask")]
	public class GetCashRegisterStatusTask : AgentTask
	{
		private ICollection<CashRegisterStatusField> statusFields;

		public GetCashRegisterStatusTask()
		{
		}

		public GetCashRegisterStatusTask(bool success, Guid? id, Guid? deviceId)
			: base(success, id, deviceId)
		{
		}

		public ICollection<CashRegisterStatusField> StatusFields
		{
			get { return statusFields; }
			set { statusFields = value; }
		}
	}
}
