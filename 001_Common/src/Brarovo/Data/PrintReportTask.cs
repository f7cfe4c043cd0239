/*
 * Cash register task naming a report through a CashRegisterReportType; because that type's
 * constructor is private, any non-null value is one of its static instances.
 */
using System;
using Brarovo.Framework.Data;

namespace Brarovo.Data
{
	[DataClass("PrintReportTask")]
	public class PrintReportTask : CashRegisterTask
	{
		private CashRegisterReportType reportType;

		protected PrintReportTask()
		{
		}

		public PrintReportTask(bool success, Guid? id, Guid? deviceId, CashRegisterReportType reportType) : base(success, id, deviceId)
		{
			this.reportType = reportType;
		}

		public CashRegisterReportType ReportType
		{
			get { return reportType; }
			set { reportType = value; }
		}
	}
}
