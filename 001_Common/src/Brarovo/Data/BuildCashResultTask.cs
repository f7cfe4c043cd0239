/*
 * Cash register task with no fields of its own; it only forwards success, id and deviceId to the
 * base.
 */
using System;
using Brarovo.Framework.Data;

namespace Brarovo.Data
{
	[DataClass("BuildCashResultTask")]
	public class BuildCashResultTask : CashRegisterTask
	{
		protected BuildCashResultTask()
		{
		}

		public BuildCashResultTask(bool success, Guid? id, Guid? deviceId)
			: base(success, id, deviceId)
		{
		}
	}
}
