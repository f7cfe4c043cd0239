/*
 * Status query result made of two string-to-string maps, one of statuses and one of errors. The
 * public constructor stores both as given, while the protected one leaves them null.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace jalneLio.Service.Contracts.Data.CompanyExport
{
    [DataContract]
    public class CompanyExportStatusesResponse
    {
        [DataMember]
        public Dictionary<string, string> Statuses { get; set; }

        [DataMember]
        public Dictionary<string, string> Errors { get; set; }

        protected CompanyExportStatusesResponse()
        { }

        public CompanyExportStatusesResponse(Dictionary<string, string> statuses, Dictionary<string, string> errors)
        {
            Statuses = statuses;
            Errors = errors;
        }
    }
}
