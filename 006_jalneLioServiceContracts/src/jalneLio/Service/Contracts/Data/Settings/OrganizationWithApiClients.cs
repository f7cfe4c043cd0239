/*
 * Lists one organization by id and name, with its API clients given as a single optional string.
 */
using System;
using System.Runtime.Serialization;

namespace jalneLio.Service.Contracts.Data.Settings
{
    [DataContract]
    public sealed class OrganizationWithApiClients
    {
        [DataMember(IsRequired = true)]
        public Guid Id { get; set; }

        [DataMember(IsRequired = true)]
        public string Name { get; set; }

        [DataMember(IsRequired = false)]
        public string ApiClients { get; set; }
    }
}
