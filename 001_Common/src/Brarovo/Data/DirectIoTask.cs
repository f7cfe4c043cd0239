/*
 * Cash register task carrying one CommandExecute, which is set by the public constructor or the
 * Command property; the protected constructor leaves it null.
 */
using System;
using Brarovo.Framework.Data;

namespace Brarovo.Data
{
	[DataClass("DirectIoTask")]
	public class DirectIoTask : CashRegisterTask
	{
		private CommandExecute command;

		protected DirectIoTask()
		{
		}

		public DirectIoTask(bool success, Guid? id, Guid? deviceId, CommandExecute command) : base(success, id, deviceId)
		{
			this.command = command;
		}

		public CommandExecute Command
		{
			get { return command; }
			set { command = value; }
		}
	}
}
