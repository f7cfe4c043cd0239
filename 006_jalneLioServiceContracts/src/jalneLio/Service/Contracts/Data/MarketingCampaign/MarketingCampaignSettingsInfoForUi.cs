/*
 * Setting lists for the action and condition editors, plus an optional wallet id and an
 * exchange-rate flag; all four members are required when deserializing.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace jalneLio.Service.Contracts.Data.MarketingCampaign
{
    [DataContract]
    public sealed class MarketingCampaignSettingsInfoForUi
    {
        [DataMember(IsRequired = true)]
        public List<MarketingCampaignSetting> ActionSettings { get; set; }

        [DataMember(IsRequired = true)]
        public List<MarketingCampaignSetting> ConditionSettings { get; set; }

        [DataMember(IsRequired = true)]
        public Guid? WalletId { get; set; }

        [DataMember(IsRequired = true)]
        public bool IsExchangeRateEnabled { get; set; }
    }
}
