/*
 * Phone-keyed counterpart of the lookup by id: the organization-or-network id is at field 2 and
 * the user name at field 99, with the phone string required at field 1.
 */
using System;
using System.Runtime.Serialization;
using JetBrains.Annotations;
using ProtoBuf;

namespace jalneLio.Service.Contracts.Data.Guests {
    [DataContract]
    [ProtoContract]
    public class GetGuestInfoByPhoneRequest {
        private GetGuestInfoByPhoneRequest() {
        }

        public GetGuestInfoByPhoneRequest([NotNull] string phone, Guid organizationOrNetworkId,
            [NotNull] string userName) {
            // Phone is stored exactly as passed, with no trimming or null check.
            Phone = phone;
            OrganizationOrNetworkId = organizationOrNetworkId;
            UserName = userName;
        }

        [DataMember(IsRequired = true)]
        [ProtoMember(1, IsRequired = true)]
        [NotNull]
        public string Phone { get; private set; }

        [DataMember(IsRequired = true)]
        [ProtoMember(2, IsRequired = true)]
        public Guid OrganizationOrNetworkId { get; private set; }

        [DataMember(IsRequired = true)]
        [ProtoMember(99, IsRequired = true)]
        [NotNull]
        public string UserName { get; private set; }
    }
}
