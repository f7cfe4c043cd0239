/*
 * Export request for companies identified by CRM ids, which adds the name of the import server to
 * the ids kept by the base request.
 */
using System.Runtime.Serialization;

namespace jalneLio.Service.Contracts.Data.CompanyExport
{
	public class AddCompanyExportRequest : CompanyExportRequest
	{
		[DataMember(Name = "importServerName")]
		public string ImportServerName { get; set; }

		protected AddCompanyExportRequest()
		{
		}

		public AddCompanyExportRequest(string importServerName, params string[] crmIds) : base(crmIds)
		{
			ImportServerName = importServerName;
		}
	}
}
