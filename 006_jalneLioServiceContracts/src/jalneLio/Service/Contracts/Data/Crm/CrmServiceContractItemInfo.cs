/*
 * Read-only line of a CRM service contract, keyed by contract id, line id, organization and
 * product. It also holds a status text, a start date and a due date. The end date is nullable,
 * while every other value is always set by the constructor.
 */
using System;

namespace jalneLio.Service.Contracts.Data.Crm
{
	public class CrmServiceContractItemInfo
	{
		public CrmServiceContractItemInfo(long serviceContractId, long serviceContractLineId, long organizationId, long productId, long productQuantity, string status, DateTime startDate,
			DateTime? endDate, DateTime dueDate)
		{
			EndDate = endDate;
			DueDate = dueDate;
			StartDate = startDate;
			Status = status;
			ProductQuantity = productQuantity;
			ProductId = productId;
			OrganizationId = organizationId;
			ServiceContractLineId = serviceContractLineId;
			ServiceContractId = serviceContractId;
		}

		public long ServiceContractId { get; private set; }

		public long ServiceContractLineId { get; private set; }

		public long OrganizationId { get; private set; }

		public long ProductId { get; private set; }

		public long ProductQuantity { get; private set; }

		public string Status { get; private set; }

		public DateTime StartDate { get; private set; }

		public DateTime DueDate { get; private set; }

		public DateTime? EndDate { get; private set; }
	}
}
