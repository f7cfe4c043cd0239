/*
 * Sealed request for the cards of one login entry within an organization, with the acting user.
 * Values come from the constructor or from serializers through private setters.
 */
using System;
using System.Runtime.Serialization;
using JetBrains.Annotations;
using ProtoBuf;

namespace jalneLio.Service.Contracts.Data.Guests {
    [DataContract]
    [ProtoContract]
    [PublicAPI]
    public sealed class GetGuestCardsRequest {
        /// <summary>
        /// Kept private so only serializers create empty instances.
        /// </summary>
        private GetGuestCardsRequest() {
        }

        public GetGuestCardsRequest(Guid loginEntryId, Guid organizationId, [NotNull] string userName) {
            LoginEntryId = loginEntryId;
            OrganizationId = organizationId;
            UserName = userName;
        }

        [DataMember(IsRequired = true)]
        [ProtoMember(1, IsRequired = true)]
        public Guid LoginEntryId { get; private set; }

        [DataMember(IsRequired = true)]
        [ProtoMember(2, IsRequired = true)]
        public Guid OrganizationId { get; private set; }

        /// <summary>
        /// Unlike several sibling requests here, UserName uses protobuf field 3, not 99.
        /// </summary>
        [DataMember(IsRequired = true)]
        [ProtoMember(3, IsRequired = true)]
        [NotNull]
        public string UserName { get; private set; }
    }
}
