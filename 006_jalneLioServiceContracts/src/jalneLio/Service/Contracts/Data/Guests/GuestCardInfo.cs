/*
 * Describes one guest card: its id, track, number, expiry, type and activation flag, plus the
 * organization or network it belongs to. Every member is required in both encodings, and the
 * data-contract names are lower camel case.
 */
using System;
using System.Runtime.Serialization;
using jalneLio.Service.Contracts.CommonGrpc.Data;
using JetBrains.Annotations;
using ProtoBuf;

namespace jalneLio.Service.Contracts.Data.Guests
{
    [DataContract]
    [ProtoContract]
    public class GuestCardInfo
    {
        [DataMember(IsRequired = true, Name = "id")]
        [ProtoMember(1, IsRequired = true)]
        public Guid Id { get; set; }

        [DataMember(IsRequired = true, Name = "track")]
        [ProtoMember(2, IsRequired = true)]
        [NotNull]
        public string Track { get; set; }

        [DataMember(IsRequired = true, Name = "number")]
        [ProtoMember(3, IsRequired = true)]
        [NotNull]
        public string Number { get; set; }

        /// <summary>
        /// Expiry is exposed directly as GrpcDateTime, unlike the guest contract, which wraps its
        /// dates in DateTime? properties.
        /// </summary>
        [DataMember(IsRequired = true, Name = "validToDate")]
        [ProtoMember(4, IsRequired = true)]
        public GrpcDateTime ValidToDate { get; set; }

        [DataMember(IsRequired = true, Name = "type")]
        [ProtoMember(5, IsRequired = true)]
        public MagnetCardType Type { get; set; }

        [DataMember(IsRequired = true, Name = "isActivated")]
        [ProtoMember(6, IsRequired = true)]
        public bool IsActivated { get; set; }

        /// <summary>
        /// The data-contract element name differs from the property name as written; renaming it
        /// would stop existing clients from matching the element.
        /// </summary>
        [DataMember(IsRequired = true, Name = "organizationOrNetwordId")]
        [ProtoMember(7, IsRequired = true)]
        public Guid OrganizationOrNetworkId { get; set; }

        /// <summary>
        /// NetworkId is a string, while OrganizationOrNetworkId above is a Guid.
        /// </summary>
        [DataMember(IsRequired = true, Name = "networkId")]
        [ProtoMember(8, IsRequired = true)]
        [NotNull]
        public string NetworkId { get; set; }

        [DataMember(IsRequired = true, Name = "organizationName")]
        [ProtoMember(9, IsRequired = true)]
        [NotNull]
        public string OrganizationName { get; set; }
    }
}
