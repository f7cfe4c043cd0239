/*
 * Base request holding the CRM ids of the companies to act on, serialized under the name crmIds.
 */
using System.Runtime.Serialization;

namespace jalneLio.Service.Contracts.Data.CompanyExport
{
	[DataContract]
	public class CompanyExportRequest
	{
		[DataMember(Name = "crmIds")]
		public string[] CrmIds { get; set; }

		protected CompanyExportRequest()
		{ }

		public CompanyExportRequest(params string[] crmIds)
		{
			CrmIds = crmIds;
		}
	}
}
