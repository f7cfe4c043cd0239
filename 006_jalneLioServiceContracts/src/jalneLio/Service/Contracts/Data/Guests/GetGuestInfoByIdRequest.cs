/*
 * Request for one guest's info by login entry id within an organization or network, with the
 * acting user at protobuf field 99.
 */
using System;
using System.Runtime.Serialization;
using JetBrains.Annotations;
using ProtoBuf;

namespace jalneLio.Service.Contracts.Data.Guests {
    [DataContract]
    [ProtoContract]
    public class GetGuestInfoByIdRequest {
        private GetGuestInfoByIdRequest() {
        }

        public GetGuestInfoByIdRequest(Guid loginEntryId, Guid organizationOrNetworkId, [NotNull] string userName) {
            LoginEntryId = loginEntryId;
            OrganizationOrNetworkId = organizationOrNetworkId;
            // userName is stored without a check; the NotNull annotation only informs static
            // analysis.
            UserName = userName;
        }

        [DataMember(IsRequired = true)]
        [ProtoMember(1, IsRequired = true)]
        public Guid LoginEntryId { get; private set; }

        [DataMember(IsRequired = true)]
        [ProtoMember(2, IsRequired = true)]
        public Guid OrganizationOrNetworkId { get; private set; }

        [DataMember(IsRequired = true)]
        [ProtoMember(99, IsRequired = true)]
        [NotNull]
        public string UserName { get; private set; }
    }
}
