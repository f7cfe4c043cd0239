/*
 * Carries two lists of marketing campaign item descriptions, one for actions and one for
 * conditions, both required when deserialized.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace jalneLio.Service.Contracts.Data.MarketingCampaign
{
	[DataContract]
	public class AvailableMarketingCampaignActionsAndConditions
	{
		[DataMember(IsRequired = true)]
		public List<MarketingCampaignItemDescription> Actions { get; set; }

		[DataMember(IsRequired = true)]
		public List<MarketingCampaignItemDescription> Conditions { get; set; }
	}
}
