/*
 * Selects guests by marketing subscription consent: allowed, denied, or everyone regardless.
 */
using System.Runtime.Serialization;

namespace jalneLio.Service.Contracts.Data
{
	[DataContract]
	public enum SubscriptionConsentType
	{
		[EnumMember]
		GuestAllowedMarketingSubscription,
		[EnumMember]
		GuestDeniedMarketingSubscription,
		[EnumMember]
		Everyone
	}
}
