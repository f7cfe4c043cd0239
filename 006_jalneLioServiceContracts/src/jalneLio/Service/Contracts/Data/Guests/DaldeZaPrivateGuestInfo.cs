/*
 * Describes one guest's personal, card, consent and registration data as a contract with two
 * encodings: data-contract elements (lower camel case names for the earlier members, property
 * names for the later ones) and protobuf fields 1 to 31. Five dates (Birthday and the four consent
 * and processing bounds) are stored in private GrpcDateTime fields that only protobuf writes,
 * while their public DateTime? wrappers are written only by the data-contract serializer.
 * WhenCreated is the exception and goes to protobuf directly. Name and ToString build display text
 * from the name parts and GuestId and are never serialized.
 */
using System;
using jalneLio.Common.Enums;
using System.Runtime.Serialization;
using jalneLio.Service.Contracts.CommonGrpc.Data;
using JetBrains.Annotations;
using ProtoBuf;

namespace jalneLio.Service.Contracts.Data.Guests {
    [DataContract]
    [ProtoContract]
    public class DaldeZaPrivateGuestInfo {
        /// <summary>
        /// Protobuf-only storage for Birthday; IgnoreDataMember keeps it out of the data contract,
        /// so each format carries the date exactly once.
        /// </summary>
        [IgnoreDataMember]
        [ProtoMember(5)]
        private GrpcDateTime birthdayValue;

        /// <summary>
        /// Same protobuf-only pattern for the consent start date at field 23; fields 24 to 26 below
        /// hold the other three range dates the same way.
        /// </summary>
        [IgnoreDataMember]
        [ProtoMember(23)]
        private GrpcDateTime personalDataConsentFromValue;

        [IgnoreDataMember]
        [ProtoMember(24)]
        private GrpcDateTime personalDataConsentToValue;

        [IgnoreDataMember]
        [ProtoMember(25)]
        private GrpcDateTime personalDataProcessingFromValue;

        [IgnoreDataMember]
        [ProtoMember(26)]
        private GrpcDateTime personalDataProcessingToValue;

        /// <summary>
        /// Phone is the one required string; ConsentStatus, Anonymized and IsDeleted are the other
        /// required members, so the data-contract serializer rejects input lacking any of them.
        /// </summary>
        [DataMember(IsRequired = true, Name = "phone")]
        [ProtoMember(1, IsRequired = true)]
        [NotNull]
        public string Phone { get; set; }

        [DataMember(IsRequired = false, Name = "firstName")]
        [ProtoMember(2, IsRequired = false)]
        [CanBeNull]
        public string FirstName { get; set; }

        [DataMember(IsRequired = false, Name = "middleName")]
        [ProtoMember(3, IsRequired = false)]
        [CanBeNull]
        public string MiddleName { get; set; }

        [DataMember(IsRequired = false, Name = "lastName")]
        [ProtoMember(4, IsRequired = false)]
        [CanBeNull]
        public string LastName { get; set; }

        [DataMember(IsRequired = false, Name = "birthday")]
        [ProtoIgnore]
        public DateTime? Birthday
        {
            // The null-conditional call returns null when no protobuf value was stored, otherwise
            // converts the stored GrpcDateTime back to DateTime.
            get => birthdayValue?.ToDateTime();
            // Assigning a DateTime? straight to the field relies on an implicit conversion into
            // GrpcDateTime; how a null value maps depends on that conversion.
            set => birthdayValue = value;
        }

        /// <summary>
        /// Optional on the wire but not nullable, so a missing value reads back as the enum's
        /// default.
        /// </summary>
        [DataMember(IsRequired = false, Name = "sex")]
        [ProtoMember(6, IsRequired = false)]
        public Sex Sex { get; set; }

        [DataMember(IsRequired = true, Name = "consentStatus")]
        [ProtoMember(7, IsRequired = true)]
        public PersonalDataConsentStatus ConsentStatus { get; set; }

        [DataMember(IsRequired = true, Name = "anonymized")]
        [ProtoMember(8, IsRequired = true)]
        public bool Anonymized { get; set; }

        [DataMember(IsRequired = false, Name = "email")]
        [ProtoMember(9, IsRequired = false)]
        [CanBeNull]
        public string Email { get; set; }

        [DataMember(IsRequired = false, Name = "referrer")]
        [ProtoMember(10, IsRequired = false)]
        [CanBeNull]
        public string Referrer { get; set; }

        [DataMember(IsRequired = false, Name = "referrerId")]
        [ProtoMember(11, IsRequired = false)]
        public Guid? ReferrerId { get; set; }

        [DataMember(IsRequired = false, Name = "comment")]
        [ProtoMember(12, IsRequired = false)]
        [CanBeNull]
        public string Comment { get; set; }

        [DataMember(IsRequired = false, Name = "guestId")]
        [ProtoMember(13, IsRequired = false)]
        public Guid? GuestId { get; set; }

        [DataMember(IsRequired = true, Name = "isDeleted")]
        [ProtoMember(14, IsRequired = true)]
        public bool IsDeleted { get; set; }

        [DataMember(IsRequired = false, Name = "magnetCardTrack")]
        [ProtoMember(15, IsRequired = false)]
        [CanBeNull]
        public string MagnetCardTrack { get; set; }

        [DataMember(IsRequired = false, Name = "magnetCardNumber")]
        [ProtoMember(16, IsRequired = false)]
        [CanBeNull]
        public string MagnetCardNumber { get; set; }

        [DataMember(IsRequired = false, Name = "corporateNutritionOrganizationId")]
        [ProtoMember(17, IsRequired = false)]
        public Guid? CorporateNutritionOrganizationId { get; set; }

        [DataMember(IsRequired = false, Name = "shouldReceivePromoActionsInfo")]
        [ProtoMember(18, IsRequired = false)]
        public bool? ShouldReceivePromoActionsInfo { get; set; }

        [DataMember(IsRequired = false, Name = "employeeNumber")]
        [ProtoMember(19, IsRequired = false)]
        [CanBeNull]
        public string EmployeeNumber { get; set; }

        [DataMember(IsRequired = false, Name = "userData")]
        [ProtoMember(20, IsRequired = false)]
        [CanBeNull]
        public string UserData { get; set; }

        /// <summary>
        /// From here on no Name is set, so the data-contract element name is the property name
        /// itself, e.g. ShouldReceiveLoyaltyInfo rather than a camel-case form.
        /// </summary>
        [DataMember(IsRequired = false)]
        [ProtoMember(21, IsRequired = false)]
        public bool? ShouldReceiveLoyaltyInfo { get; set; }

        [DataMember(IsRequired = false)]
        [ProtoMember(22, IsRequired = false)]
        public bool? ShouldReceiveOrderStatusInfo { get; set; }

        /// <summary>
        /// Written only by the data contract; protobuf carries this date through the private field
        /// numbered 23.
        /// </summary>
        [DataMember(IsRequired = false)]
        [ProtoIgnore]
        public DateTime? PersonalDataConsentFrom
        {
            get => personalDataConsentFromValue?.ToDateTime();
            set => personalDataConsentFromValue = value;
        }

        [DataMember(IsRequired = false)]
        [ProtoIgnore]
        public DateTime? PersonalDataConsentTo
        {
            get => personalDataConsentToValue?.ToDateTime();
            set => personalDataConsentToValue = value;
        }

        [DataMember(IsRequired = false)]
        [ProtoIgnore]
        public DateTime? PersonalDataProcessingFrom
        {
            get => personalDataProcessingFromValue?.ToDateTime();
            set => personalDataProcessingFromValue = value;
        }

        [DataMember(IsRequired = false)]
        [ProtoIgnore]
        public DateTime? PersonalDataProcessingTo
        {
            get => personalDataProcessingToValue?.ToDateTime();
            set => personalDataProcessingToValue = value;
        }

        /// <summary>
        /// Optional but a plain bool, so an absent value reads as false.
        /// </summary>
        [DataMember(IsRequired = false)]
        [ProtoMember(27, IsRequired = false)]
        public bool IsDelivery { get; set; }

        /// <summary>
        /// Optional, non-nullable enum; an absent value becomes the enum's default member.
        /// </summary>
        [DataMember(IsRequired = false)]
        [ProtoMember(28, IsRequired = false)]
        public SourceOfChange RegistrationSource { get; set; }

        /// <summary>
        /// Unlike the five date wrappers above, this is a plain DateTime? handed to protobuf
        /// directly as field 29.
        /// </summary>
        [DataMember(IsRequired = false)]
        [ProtoMember(29, IsRequired = false)]
        public DateTime? WhenCreated { get; set; }

        [DataMember(IsRequired = false)]
        [ProtoMember(30, IsRequired = false)]
        public string RegistrationSourceInfo { get; set; }

        [DataMember(IsRequired = false)]
        [ProtoMember(31, IsRequired = false)]
        public string RegistrationOrganizationInfo { get; set; }

        /// <summary>
        /// Joins last, first and middle name with single spaces, with null parts becoming empty, so
        /// LastName "Doe" and FirstName "Ann" with no MiddleName give "Doe Ann ". It has neither
        /// DataMember nor ProtoMember, so it never goes on the wire.
        /// </summary>
        [NotNull]
        public string Name => $"{LastName} {FirstName} {MiddleName}";

        /// <summary>
        /// Appends GuestId in brackets; a null GuestId prints as empty brackets, so the example
        /// above gives "Doe Ann  ()".
        /// </summary>
        public override string ToString() {
            return $"{Name} ({GuestId})";
        }
    }
}
