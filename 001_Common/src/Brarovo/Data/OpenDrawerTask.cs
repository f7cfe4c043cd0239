/*
 * Cash register task with no data of its own beyond what its base constructor receives.
 */
using System;
using Brarovo.Framework.Data;

namespace Brarovo.Data
{
	[DataClass("OpenDrawerTask")]
	public class OpenDrawerTask : CashRegisterTask
	{
		protected OpenDrawerTask()
		{
		}

		public OpenDrawerTask(bool success, Guid? id, Guid? deviceId) : base(success, id, deviceId)
		{
		}
	}
}
