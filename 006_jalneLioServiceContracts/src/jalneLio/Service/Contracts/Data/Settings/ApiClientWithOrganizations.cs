/*
 * Data contract for one API client together with the organizations it is linked to. Organizations
 * is a single string rather than a collection. The client type and the client state each appear
 * twice: as the enum value and as a localized display string.
 */
using System;
using System.Runtime.Serialization;
using jalneLio.Common.Enums;

namespace jalneLio.Service.Contracts.Data.Settings
{
    [DataContract]
    public sealed class ApiClientWithOrganizations
    {
        [DataMember(IsRequired = true)]
        public Guid Id { get; set; }

        [DataMember(IsRequired = true)]
        public string UserName { get; set; }

        /// <summary>
        /// Id, UserName and StringKey are required here, unlike in ApiClientLoginEntry, where only
        /// UserName is.
        /// </summary>
        [DataMember(IsRequired = true)]
        public string StringKey { get; set; }

        [DataMember(IsRequired = false)]
        public string Organizations { get; set; }

        [DataMember(IsRequired = false)]
        public string Comment { get; set; }

        [DataMember(IsRequired = false)]
        public string ApplicationName { get; set; }

        [DataMember(IsRequired = false)]
        public string OwnerName { get; set; }

        [DataMember(IsRequired = false)]
        public ApiClientType ApiClientType { get; set; }

        /// <summary>
        /// Required, even though the ApiClientType enum it accompanies is optional.
        /// </summary>
        [DataMember(IsRequired = true)]
        public string ApiClientTypeLocalized { get; set; }

        [DataMember(IsRequired = false)]
        public ApiClientState ApiClientState { get; set; }

        [DataMember(IsRequired = false)]
        public string ApiClientStateLocalized { get; set; }

        [DataMember(IsRequired = false)]
        public string BlockReason { get; set; }

        [DataMember(IsRequired = false)]
        public string Licenses { get; set; }

        [DataMember(IsRequired = false)]
        public short? CompanyId { get; set; }
    }
}
