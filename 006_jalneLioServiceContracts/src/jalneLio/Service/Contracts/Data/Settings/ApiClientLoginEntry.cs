/*
 * Data contract for one API client login record: name, key, password, comment, licenses, client
 * type, state with block reason, and an optional company id. Only UserName is required. Every
 * other member may be absent and then takes its type's default.
 */
using System;
using System.Runtime.Serialization;
using jalneLio.Common.Enums;

namespace jalneLio.Service.Contracts.Data.Settings
{
    [DataContract]
    public sealed class ApiClientLoginEntry
    {
        [DataMember(IsRequired = false)]
        public Guid Id { get; set; }

        [DataMember(IsRequired = true)]
        public string UserName { get; set; }

        [DataMember(IsRequired = false)]
        public string StringKey { get; set; }

        [DataMember(IsRequired = false)]
        public string Password { get; set; }

        [DataMember(IsRequired = false)]
        public string Comment { get; set; }

        /// <summary>
        /// Licenses travel as a single string, not a list.
        /// </summary>
        [DataMember(IsRequired = false)]
        public string Licenses { get; set; }

        [DataMember(IsRequired = false)]
        public ApiClientType ApiClientTypeSelected { get; set; }

        [DataMember(IsRequired = false)]
        public ApiClientState ApiClientState { get; set; }

        [DataMember(IsRequired = false)]
        public string BlockReason { get; set; }

        [DataMember(IsRequired = false)]
        public short? CompanyId { get; set; }
    }
}
