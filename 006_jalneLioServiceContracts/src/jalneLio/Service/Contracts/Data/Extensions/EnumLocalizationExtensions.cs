/*
 * Turns an SMS wallet type into display text. The three known wallet types map to resource
 * strings, and any other value falls back to Enum.ToString, so it shows untranslated.
 */
using jalneLio.Service.Contracts.Data.SMS;
using jalneLio.Service.Contracts.Properties;

namespace jalneLio.Service.Contracts.Data.Extensions {
	public static class EnumLocalizationExtensions {
		public static string GetLocalizedName(this LegalEntityWalletType walletType) {
			switch (walletType) {
				case LegalEntityWalletType.SubscriptionSms: return Resources.LegalEntityWalletTypeSubscriptionSms;
				case LegalEntityWalletType.DeliverySms: return Resources.LegalEntityWalletTypeDeliverySms;
				case LegalEntityWalletType.ServiceSms: return Resources.LegalEntityWalletTypeServiceSms;
				default: return walletType.ToString();
			}
		}	
	}
}
