/*
 * Cash register task with no fields of its own; unlike most tasks here, its parameterless
 * constructor is public.
 */
using System;
using Brarovo.Framework.Data;

namespace Brarovo.Data
{
	[DataClass("OpenSessionTask")]
	public class OpenSessionTask : CashRegisterTask
	{
		public OpenSessionTask()
		{
		}

		public OpenSessionTask(bool success, Guid? id, Guid? deviceId)
			: base(success, id, deviceId)
		{
		}
	}
}
