/*
 * A legal entity's details, wallets, currency and SMS settings in one data contract. Members from
 * Email onward are optional on the wire. The rest must be present when deserializing.
 */
using System;
using System.Runtime.Serialization;
using jalneLio.Service.Contracts.Data.SMS;

namespace jalneLio.Service.Contracts.Data
{
    [DataContract]
    public class LegalEntity
    {
        [DataMember(IsRequired = true)]
        public Guid Id { get; set; }

        [DataMember(IsRequired = true)]
        public string Name { get; set; }

        [DataMember(IsRequired = true)]
        public string Inn { get; set; }

        [DataMember(IsRequired = true)]
        public string Kpp { get; set; }

        [DataMember(IsRequired = true)]
        public string Okpo { get; set; }

        [DataMember(IsRequired = true)]
        public string Okdp { get; set; }

        [DataMember(IsRequired = true)]
        public string LegalAddress { get; set; }

        [DataMember(IsRequired = true)]
        public string SettlementAccount { get; set; }

        [DataMember(IsRequired = true)]
        public string Bik { get; set; }

        [DataMember(IsRequired = true)]
        public string Bank { get; set; }

        [DataMember(IsRequired = true)]
        public string CorrespondentAccount { get; set; }

        [DataMember(IsRequired = true)]
        public string Ceo { get; set; }

        [DataMember(IsRequired = true)]
        public string ChiefAccountant { get; set; }

        /// <summary>
        /// Required means the element must be present, but it may still be nil. Readers should
        /// allow a null array.
        /// </summary>
        [DataMember(IsRequired = true)]
        public LegalEntityWallet[] Wallets { get; set; }

        [DataMember(IsRequired = true)]
        public string CurrencyIsoName { get; set; }

        [DataMember(IsRequired = true)]
        public decimal MinimumDenomination { get; set; }

        [DataMember(IsRequired = false)]
        public string Email { get; set; }

        /// <summary>
        /// Nullable, so "no limit sent" is distinct from a limit of 0.
        /// </summary>
        [DataMember(IsRequired = false)]
        public int? SmsNotificationLimit { get; set; }

        /// <summary>
        /// Optional but not nullable: when missing it deserializes as 0, which cannot be told apart
        /// from a real zero balance.
        /// </summary>
        [DataMember(IsRequired = false)]
        public decimal SmsBalance { get; set; }

        [DataMember(IsRequired = false)]
        public bool UseTranslitSms { get; set; }

        [DataMember(IsRequired = false)]
        public SmsProviders SmsProvider { get; set; }

        [DataMember(Name = "legalEntityType", IsRequired = false)]
        public LegalEntityType LegalEntityType { get; set; }
        
        /// <summary>
        /// Sent alongside UseCustomProviderConfiguration. Nothing in this class makes one depend on
        /// the other, so either may be set alone.
        /// </summary>
        [DataMember(IsRequired = false)]
        public SmsServiceConfigurationWrapper SmsProviderConfiguration { get; set; }
        
        [DataMember(IsRequired = false)]
        public bool UseCustomProviderConfiguration { get; set; }

        [DataMember(IsRequired = false)]
        public bool UseDecimalPartLengthFromMinimumDenomination { get; set; }

        /// <summary>
        /// Identifies the entity in logs by id and name only.
        /// </summary>
        public override string ToString()
        {
            return String.Format("id:{0},name:{1}", Id, Name);
        }

        /// <summary>
        /// Checks only Name and Inn, and any non-empty text passes, including spaces. Name "A" with
        /// Inn "" gives false. Name "A" with Inn " " gives true. No other field, wallets included,
        /// is checked.
        /// </summary>
        public bool IsValid()
        {
            return !String.IsNullOrEmpty(this.Name) && !string.IsNullOrEmpty(this.Inn);
        }
    }
}
