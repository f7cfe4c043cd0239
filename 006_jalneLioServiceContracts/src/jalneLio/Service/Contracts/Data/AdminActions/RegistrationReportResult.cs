/*
 * Outcome of a registration report run, listing the CRM ids reported and those that failed.
 */
using System.Collections.Generic;

namespace jalneLio.Service.Contracts.Data.AdminActions
{
	public class RegistrationReportResult
	{
		public RegistrationReportResult(List<string> reportedCrmIds, List<string> failedCrmIds)
		{
			ReportedCrmIds = reportedCrmIds;
			FailedCrmIds = failedCrmIds;
		}

		/// <summary>
		/// The default instance starts both lists empty.
		/// </summary>
		public RegistrationReportResult()
		:this(new List<string>(), new List<string>())
		{
		}

		public List<string> ReportedCrmIds { get; set; }
		public List<string> FailedCrmIds { get; set; }
	}
}
