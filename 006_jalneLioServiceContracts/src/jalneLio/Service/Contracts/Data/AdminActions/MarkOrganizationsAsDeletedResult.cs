/*
 * Outcome of marking organizations as deleted, keyed by CRM id strings: those renamed and those
 * that failed.
 */
using System.Collections.Generic;

namespace jalneLio.Service.Contracts.Data.AdminActions
{
	public class MarkOrganizationsAsDeletedResult
	{
		public List<string> RenamedCrmIds { get; set; }
		public List<string> FailedCrmIds { get; set; }

		public MarkOrganizationsAsDeletedResult(List<string> renamedCrmIds, List<string> failedCrmIds)
		{
			RenamedCrmIds = renamedCrmIds;
			FailedCrmIds = failedCrmIds;
		}

		/// <summary>
		/// Starts with two empty lists, ready for appending.
		/// </summary>
		public MarkOrganizationsAsDeletedResult()
			:this(new List<string>(), new List<string>())
		{
		}
	}
}
