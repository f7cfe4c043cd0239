/*
 * Outcome of blocking notifications for a set of companies, splitting short company ids into those
 * blocked and those that failed.
 */
using System.Collections.Generic;

namespace jalneLio.Service.Contracts.Data.AdminActions
{
	public class BlockCompaniesNotificationsResult
	{
		public List<short> BlockedCompanyIds { get; set; }
		public List<short> FailedCompanyIds { get; set; }

		public BlockCompaniesNotificationsResult(List<short> blockedCompanyIds, List<short> failedCompanyIds)
		{
			BlockedCompanyIds = blockedCompanyIds;
			FailedCompanyIds = failedCompanyIds;
		}

		/// <summary>
		/// Starts both lists empty, so results can be appended without null checks.
		/// </summary>
		public BlockCompaniesNotificationsResult()
			:this(new List<short>(), new List<short>())
		{
		}
	}
}
