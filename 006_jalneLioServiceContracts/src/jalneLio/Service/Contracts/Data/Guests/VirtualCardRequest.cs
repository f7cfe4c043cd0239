/*
 * Request to issue a virtual card for a guest of an organization, serialized by DataContract and
 * by protobuf-net with tags 1 to 10. The guest fields have private setters, so they are filled
 * only by the constructors or by a serializer. Birthday is wrapped in GrpcDateTime and becomes
 * null when none is given. SendConfirmation is the only optional member and defaults to true. The
 * second constructor chains to the first and then overrides that flag.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using ProtoBuf;
using jalneLio.Common.Enums;
using jalneLio.Service.Contracts.CommonGrpc.Data;

namespace jalneLio.Service.Contracts.Data.Guests
{
    [DataContract, ProtoContract]
    public class VirtualCardRequest
    {
        /// <summary>
        /// Neither constructor assigns Id, so it stays null unless a caller sets it after
        /// construction.
        /// </summary>
        [DataMember(IsRequired = true)]
        [ProtoMember(1, IsRequired = true)]
        public Guid? Id { get; set; }

        [DataMember(IsRequired = true)]
        [ProtoMember(2, IsRequired = true)]
        public Guid OrganizationId { get; private set; }

        [DataMember(IsRequired = true)]
        [ProtoMember(3, IsRequired = true)]
        public string LastName { get; private set; }

        [DataMember(IsRequired = true)]
        [ProtoMember(4, IsRequired = true)]
        public string FirstName { get; private set; }

        [DataMember(IsRequired = true)]
        [ProtoMember(5, IsRequired = true)]
        public GrpcDateTime Birthday { get; private set; }

        [DataMember(IsRequired = true)]
        [ProtoMember(6, IsRequired = true)]
        public Sex Sex { get; private set; }

        [DataMember(IsRequired = true)]
        [ProtoMember(7, IsRequired = true)]
        public string Phone { get; private set; }

        [DataMember(IsRequired = true)]
        [ProtoMember(8, IsRequired = true)]
        public string Email { get; private set; }

        [DataMember(IsRequired = true)]
        [ProtoMember(9, IsRequired = true)]
        public bool ShouldReceivePromoActionsInfo { get; private set; }

        /// <summary>
        /// The DefaultValue(true) attribute and the initializer agree on true, so leaving the value
        /// at its default and omitting it on the wire both mean a confirmation is sent.
        /// </summary>
        [DataMember(IsRequired = false)]
        [ProtoMember(10, IsRequired = false)]
        [DefaultValue(true)]
        public bool SendConfirmation { get; set; } = true;
        public VirtualCardRequest() { }

        public VirtualCardRequest(Guid organizationId, string lastName, string firstName, DateTime? birthday,
                                  Sex sex, string phone, string email, bool shouldReceivePromoActionsInfo)
        {
            OrganizationId = organizationId;
            LastName = lastName;
            FirstName = firstName;
            // A birthday without a value gives a null Birthday, although the member is marked
            // required.
            Birthday = birthday.HasValue ? (GrpcDateTime)birthday.Value : null;
            Sex = sex;
            Phone = phone;
            Email = email;
            ShouldReceivePromoActionsInfo = shouldReceivePromoActionsInfo;
        }

        public VirtualCardRequest(Guid organizationId, string lastName, string firstName, DateTime? birthday,
                                  Sex sex, string phone, string email, bool shouldReceivePromoActionsInfo, bool sendConfirmation)
            : this(organizationId, lastName, firstName, birthday, sex, phone, email, shouldReceivePromoActionsInfo)
        {
            // Runs after the chained constructor, so the explicit argument replaces the default of
            // true.
            SendConfirmation = sendConfirmation;
        }
    }
}
