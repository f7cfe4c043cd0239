/*
 * The full organization record exchanged by the service. It covers identity, contact, legal entity
 * link, location and time zone, mode and consent settings, advanced settings and pattern and
 * network membership. Members are serialized under their property names. Only some are required.
 * IsPatternOrganization is computed from two ids and is not serialized.
 */
using System;
using System.Runtime.Serialization;
using jalneLio.Common.Enums;
using jalneLio.Service.Contracts.Data.Settings;

namespace jalneLio.Service.Contracts.Data
{
    [DataContract]
    public class Organization : ICachedOrganization
    {
        [DataMember(IsRequired = true)]
        public Guid Id { get; set; }

        [DataMember(IsRequired = true)]
        public string ExternalId { get; set; }

        [DataMember(IsRequired = true)]
        public string Name { get; set; }

        [DataMember(IsRequired = true)]
        public string EnglishName { get; set; }

        [DataMember(IsRequired = true)]
        public string FullName { get; set; }

        [DataMember(IsRequired = true)]
        public string Address { get; set; }

        [DataMember(IsRequired = true)]
        public string Phone { get; set; }

        [DataMember(IsRequired = true)]
        public string Email { get; set; }

        [DataMember(IsRequired = true)]
        public string Website { get; set; }

        [DataMember(IsRequired = false)]
        public string ImageUrl { get; set; }

        [DataMember(IsRequired = false)]
        public string SmallImageUrl { get; set; }

        [DataMember(IsRequired = true)]
        public Guid LegalEntityId { get; set; }

        [DataMember(IsRequired = false)]
        public string AdministratorName { get; set; }

        [DataMember(IsRequired = false)]
        public string AdministratorEmail { get; set; }

        [DataMember(IsRequired = false)]
        public bool IsTest { get; set; }

        [DataMember(IsRequired = false)]
        public string PromoImageUrl { get; set; }

        [DataMember(IsRequired = false)]
        public string CrmId { get; set; }

        [DataMember(IsRequired = false)]
        public string HardwareId { get; set; }

        /// <summary>
        /// Nullable, so "not set" is sent as nil rather than a default Guid.
        /// </summary>
        [DataMember(IsRequired = false)]
        public Guid? UocId { get; set; }

        [DataMember(IsRequired = false)]
        public string PasswordHash { get; set; }

        [DataMember]
        public string CurrencyIsoName { get; set; }

        /// <summary>
        /// Required yet nullable: the element must appear in the message, but it may carry nil when
        /// no coordinate is known. The same holds for Longitude.
        /// </summary>
        [DataMember(IsRequired = true)]
        public decimal? Latitude { get; set; }

        [DataMember(IsRequired = true)]
        public decimal? Longitude { get; set; }

        [DataMember(IsRequired = true)]
        public string TimeZoneId { get; set; }

        [DataMember]
        public string CultureName { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public string WorkTime { get; set; }

        [DataMember]
        public OrganizationType OrganizationType { get; set; }

        [DataMember]
        public string AverageCheque { get; set; }

        /// <summary>
        /// Показывать заведение в мобильном приложении
        /// </summary>
        [DataMember]
        public bool ShowInMobileApplication { get; set; }

        /// <summary>
        /// Используется ли внешняя касса
        /// </summary>
        [DataMember]
        public bool UsesExternalPayDesk { get; set; }

        /// <summary>
        /// Virtual, like MarkedToDelete, Status and PosSyncMode, so a derived type can override how
        /// these values are stored or computed.
        /// </summary>
        [DataMember]
        public virtual bool IsActive { get; set; }

        [DataMember]
        public virtual bool MarkedToDelete { get; set; }

        /// <summary>
        /// Also present on Network and OrganizationForUiCache; this class does not sync it with
        /// either.
        /// </summary>
        [DataMember]
        public TransitionStatus TransitionStatus { get; set; }

        [DataMember]
        public virtual OrganizationStatus Status { get; set; }

        [DataMember(IsRequired = true)]
        public GuestsCheckinMode GuestsCheckinMode { get; set; }

        [DataMember]
        public bool EncryptionEnabled { get; set; }

        [DataMember]
        public PersonalDataConsentStatus DefaultConsentStatus { get; set; }

        [DataMember]
        public MidaRexUsage MidaRexUsage { get; set; }

        [DataMember]
        public virtual PosSyncMode PosSyncMode { get; set; }

        [DataMember]
        public GuestCategoryMasksUsage GuestCategoryMasksUsage { get; set; }

        [DataMember]
        public bool RequireGuestVerification { get; set; }

        [DataMember]
        public bool RequireCreateGuestVerification { get; set; }

        [DataMember]
        public bool DenyAuthorizationOnVerificationFail { get; set; }

        [DataMember]
        public bool PosAutoUpdateEnabled { get; set; }

        /// <summary>
        /// продвинутые настройки
        /// </summary>
        [DataMember]
        public AdvancedOrganizationSettings AdvancedSettings { get; set; }

        /// <summary>
        /// Not marked required, so a missing value deserializes as 0.
        /// </summary>
        [DataMember]
        public short CompanyId { get; set; }

        /// <summary>
        /// Equal to Id when this organization is itself the pattern; see IsPatternOrganization.
        /// </summary>
        [DataMember]
        public Guid PatternOrganizationId { get; set; }

        [DataMember]
        public string PatternOrganizationName { get; set; }

        [DataMember]
        public string PatternOrganizationCrmId { get; set; }

        /// <summary>
        /// Null when no network id is set; NetworkName is a separate string that this class does
        /// not keep in step with it.
        /// </summary>
        [DataMember]
        public Guid? NetworkId { get; set; }

        [DataMember]
        public string NetworkName { get; set; }

        /// <summary>
        /// No DataMember, so it is recomputed on each side rather than sent. If
        /// PatternOrganizationId is left unset while Id has a value, the result is false.
        /// </summary>
        public bool IsPatternOrganization => this.PatternOrganizationId == this.Id;

        [DataMember]
        public bool IsCloud { get; set; }

        /// <summary>
        /// Logs only id and name.
        /// </summary>
        public override string ToString()
        {
            return String.Format("id:{0},name:{1}", Id, Name);
        }
    }
}
