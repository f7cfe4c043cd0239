/*
 * Kinds of legal-entity SMS wallet: subscription, delivery or service.
 */
namespace jalneLio.Service.Contracts.Data.SMS
{
    public enum LegalEntityWalletType
    {
        SubscriptionSms = 0,
        DeliverySms = 1,
        ServiceSms = 2
    }
}
