/*
 * Request naming the organization or network whose guests are deleted, the deletion mode, a
 * table-lock flag and the acting user. Values are set by the public constructor or filled by
 * serializers through private setters.
 */
using System;
using System.Runtime.Serialization;
using JetBrains.Annotations;
using ProtoBuf;

namespace jalneLio.Service.Contracts.Data.Guests {
    [DataContract]
    [ProtoContract]
    public class DeleteGuestsRequest {
        /// <summary>
        /// Private, so outside code must go through the constructor that takes all four values.
        /// </summary>
        private DeleteGuestsRequest() {
        }

        public DeleteGuestsRequest(Guid organizationOrNetworkId, DeleteGuestsMode mode, bool useTableLocks,
            [NotNull] string userName) {
            OrganizationOrNetworkId = organizationOrNetworkId;
            Mode = mode;
            UseTableLocks = useTableLocks;
            UserName = userName;
        }

        [DataMember(IsRequired = true)]
        [ProtoMember(1, IsRequired = true)]
        public Guid OrganizationOrNetworkId { get; private set; }

        [DataMember(IsRequired = true)]
        [ProtoMember(2, IsRequired = true)]
        public DeleteGuestsMode Mode { get; private set; }

        [DataMember(IsRequired = true)]
        [ProtoMember(3, IsRequired = true)]
        public bool UseTableLocks { get; private set; }

        /// <summary>
        /// The user name sits at protobuf field 99; fields 4 to 98 are unused in this message.
        /// </summary>
        [DataMember(IsRequired = true)]
        [ProtoMember(99, IsRequired = true)]
        [NotNull]
        public string UserName { get; private set; }
    }
}
