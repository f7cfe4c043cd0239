/*
 * Read-only pair of a marketing campaign and its bindings. It is not a data contract, and the
 * constructor stores both references as given.
 */
using System.Collections.Generic;

namespace jalneLio.Service.Contracts.Data.MarketingCampaign
{
    public class MarketingCampaignWithBindings
    {
        public MarketingCampaignWithBindings(MarketingCampaign marketingCampaign,
            List<MarketingCampaignActionConditionBinding> bindings)
        {
            this.MarketingCampaign = marketingCampaign;
            Bindings = bindings;
        }

        public MarketingCampaign MarketingCampaign { get; }

        public List<MarketingCampaignActionConditionBinding> Bindings { get; }
    }
}
