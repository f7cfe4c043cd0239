/*
 * Snapshot of an organization's settings: guest check-in and POS sync modes, encryption and RMS
 * exchange flags, the default consent status, guest verification rules, POS auto-update, combo
 * auto-pick, the default push endpoint, SMTP and counter recalculation settings, and an offline
 * threshold. The single constructor assigns each of its fifteen properties once from its
 * arguments. Parameter order differs from assignment order, so match arguments by name when
 * changing it. Afterwards, outside code can change only the three verification flags and
 * DefaultPushEndpointId, because the rest have private setters.
 */
using System;
using System.Runtime.Serialization;
using jalneLio.Common.Enums;

namespace jalneLio.Service.Contracts.Data.Settings
{
    [DataContract]
    public class OrganizationSettings
    {
        /// <summary>
        /// Nothing is validated or copied here: SmtpConfig and RecalculateCountersSettings keep the
        /// same references the caller passed in.
        /// </summary>
        public OrganizationSettings(string password, GuestsCheckinMode guestsCheckinMode, PosSyncMode posSyncMode,
            bool encryptionEnabled, TimeSpan? offlineThreshold, bool guestsRmsExchangeEnabled, PersonalDataConsentStatus defaultConsentStatus,
            bool requireGuestVerification, bool requireCreateGuestVerification, bool denyAuthorizationOnVerificationFail,
            bool posAutoUpdateEnabled, bool comboAutoPickEnabled, Guid? defaultPushEndpointId, SmtpConfig smtpConfig,
            RecalculateCountersSettings recalculateCountersSettings)
        {
            Password = password;
            GuestsCheckinMode = guestsCheckinMode;
            PosSyncMode = posSyncMode;
            EncryptionEnabled = encryptionEnabled;
            GuestsRmsExchangeEnabled = guestsRmsExchangeEnabled;
            DefaultConsentStatus = defaultConsentStatus;
            RequireGuestVerification = requireGuestVerification;
            RequireCreateGuestVerification = requireCreateGuestVerification;
            DenyAuthorizationOnVerificationFail = denyAuthorizationOnVerificationFail;
            PosAutoUpdateEnabled = posAutoUpdateEnabled;
            SmtpConfig = smtpConfig;
            DefaultPushEndpointId = defaultPushEndpointId;
            RecalculateCountersSettings = recalculateCountersSettings;
            OfflineThreshold = offlineThreshold;
            ComboAutoPickEnabled = comboAutoPickEnabled;
        }


        /// <summary>
        /// The only member that is not required on the wire.
        /// </summary>
        [DataMember(IsRequired = false)]
        public string Password { get; private set; }

        [DataMember(IsRequired = true)]
        public GuestsCheckinMode GuestsCheckinMode { get; private set; }

        [DataMember(IsRequired = true)]
        public PosSyncMode PosSyncMode { get; private set; }

        [DataMember(IsRequired = true)]
        public bool EncryptionEnabled { get; private set; }

        [DataMember(IsRequired = true)]
        public PersonalDataConsentStatus DefaultConsentStatus { get; private set; }

        [DataMember(IsRequired = true)]
        public bool GuestsRmsExchangeEnabled { get; private set; }

        [DataMember(IsRequired = true)]
        public bool RequireGuestVerification { get; set; }

        [DataMember(IsRequired = true)]
        public bool RequireCreateGuestVerification { get; set; }

        [DataMember(IsRequired = true)]
        public bool DenyAuthorizationOnVerificationFail { get; set; }

        [DataMember(IsRequired = true)]
        public bool PosAutoUpdateEnabled { get; private set; }

        /// <summary>
        /// Required yet nullable: the element must be present in incoming data, but it may carry a
        /// nil value. The same holds for OfflineThreshold.
        /// </summary>
        [DataMember(IsRequired = true)]
        public Guid? DefaultPushEndpointId { get; set; }

        /// <summary>
        /// A missing element for either of these required reference types fails deserialization,
        /// and the private setters still let the serializer fill them.
        /// </summary>
        [DataMember(IsRequired = true)]
        public SmtpConfig SmtpConfig { get; private set; }

        [DataMember(IsRequired = true)]
        public RecalculateCountersSettings RecalculateCountersSettings { get; private set; }

        [DataMember(IsRequired = true)]
        public TimeSpan? OfflineThreshold { get; private set; }

        [DataMember(IsRequired = true)]
        public bool ComboAutoPickEnabled { get; private set; }
    }
}
