/*
 * Read-only pair of a marketing campaign and a corporate nutrition organization, set once in the
 * constructor and not marked for serialization.
 */
namespace jalneLio.Service.Contracts.Data.MarketingCampaign
{
    public class MarketingCampaignWithCno
    {
        public MarketingCampaignWithCno(MarketingCampaign marketingCampaign, CorporateNutritionOrganization corporateNutritionOrganization)
        {
            this.MarketingCampaign = marketingCampaign;
            this.CorporateNutritionOrganization = corporateNutritionOrganization;
        }

        public MarketingCampaign MarketingCampaign { get; }
        public CorporateNutritionOrganization CorporateNutritionOrganization { get; }
    }
}
