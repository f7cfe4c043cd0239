/*
 * Export result holding a list of CRM ids and a map of error strings keyed by string. The
 * constructor stores both references as given.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace jalneLio.Service.Contracts.Data.CompanyExport
{
    public class CompanyExportResponse
    {
		[DataMember]
        public List<string> CrmIds { get; set; }

		[DataMember]
		public Dictionary<string, string> Errors { get; set; }

		protected CompanyExportResponse()
        { }

        public CompanyExportResponse(List<string> crmIds, Dictionary<string, string> errors)
        {
            CrmIds = crmIds;
            Errors = errors;
        }
    }
}
