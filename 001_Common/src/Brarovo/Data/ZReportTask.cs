/*
 * Cash register task with a single flag, printEklzReport, set by the public constructor or the
 * property; the protected constructor leaves it false.
 */
using System;
using Brarovo.Framework.Data;

namespace Brarovo.Data
{
	[DataClass("ZReportTask")]
	public class ZReportTask : CashRegisterTask
	{
		private bool printEklzReport;

		protected ZReportTask()
		{
		}

		public ZReportTask(bool success, Guid? id, Guid? deviceId, bool printEklzReport) : base(success, id, deviceId)
		{
			this.printEklzReport = printEklzReport;
		}

		public bool PrintEklzReport
		{
			get { return printEklzReport; }
			set { printEklzReport = value; }
		}
	}
}
