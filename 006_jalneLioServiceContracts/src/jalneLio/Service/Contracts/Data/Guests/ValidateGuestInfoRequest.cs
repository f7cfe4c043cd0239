/*
 * Request to validate guest data in an organization or network. Only OrganizationOrNetworkId is
 * required; LoginEntryId and PhoneOrCardTrack are optional in both the DataContract and protobuf
 * forms.
 */
using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace jalneLio.Service.Contracts.Data.Guests
{
    [DataContract, ProtoContract]
    public sealed class ValidateGuestInfoRequest
    {
        /// <summary>
        /// Private so that only serializers create an empty instance.
        /// </summary>
        private ValidateGuestInfoRequest() {}

        public ValidateGuestInfoRequest(Guid organizationOrNetworkId, Guid? loginEntryId, string phoneOrCardTrack)
        {
            OrganizationOrNetworkId = organizationOrNetworkId;
            LoginEntryId = loginEntryId;
            PhoneOrCardTrack = phoneOrCardTrack;
        }

        [DataMember(IsRequired = true)]
        [ProtoMember(1, IsRequired = true)]
        public Guid OrganizationOrNetworkId { get; private set; }

        [DataMember]
        [ProtoMember(2)]
        public Guid? LoginEntryId { get; private set; }

        [DataMember]
        [ProtoMember(3)]
        public string PhoneOrCardTrack { get; private set; }
    }
}
