/*
 * Request to run one operation over many guests by login entry id, serializable through both
 * DataContract and protobuf; callers fill it only through the public constructor because the
 * setters are private.
 */
using System;
using System.Runtime.Serialization;
using ProtoBuf;


namespace jalneLio.Service.Contracts.Data.Guests
{
    [DataContract]
    [ProtoContract]
    public sealed class BulkGuestOperationRequest
    {
        /// <summary>
        /// Kept private so that only serializers create an empty instance.
        /// </summary>
        private BulkGuestOperationRequest()
        {
        }

        public BulkGuestOperationRequest(Guid organizationOrNetworkId, Guid[] loginEntryIds, string userName)
        {
            OrganizationOrNetworkId = organizationOrNetworkId;
            LoginEntryIds = loginEntryIds;
            UserName = userName;
        }

        [DataMember(IsRequired = true)]
        [ProtoMember(1, IsRequired = true)]
        public Guid OrganizationOrNetworkId { get; private set; }

        [DataMember(IsRequired = true)]
        [ProtoMember(2, IsRequired = true)]
        public Guid[] LoginEntryIds { get; private set; }

        /// <summary>
        /// Protobuf tag 99 leaves tags 3 to 98 free; changing any tag breaks wire compatibility
        /// with existing senders.
        /// </summary>
        [DataMember(IsRequired = true)]
        [ProtoMember(99, IsRequired = true)]
        public string UserName { get; private set;}
    }
}
