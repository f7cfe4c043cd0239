/*
 * One row of per-legal-entity SMS data: balance, sender names per wallet kind, email, provider and
 * its configuration. Only LegalEntityId is required; any other absent member keeps its default,
 * such as 0, false or null.
 */
using System;
using System.Runtime.Serialization;

namespace jalneLio.Service.Contracts.Data.SMS {
	[DataContract]
	public sealed class LegalEntityBalanceItem {
		[DataMember(IsRequired = true)]
		public Guid LegalEntityId { get; set; }

		[DataMember]
		public string LegalEntityName { get; set; }

		[DataMember]
		public int OrganizationCount { get; set; }

		[DataMember]
		public int SmsBalance { get; set; }

		[DataMember]
		public string SubscriptionSmsSenderName { get; set; }

		[DataMember]
		public string DeliverySmsSenderName { get; set; }

		[DataMember]
		public string ServiceSmsSenderName { get; set; }

		[DataMember]
		public string LegalEntityEmail { get; set; }

		[DataMember]
		public SmsProviders SmsProvider { get; set; }

		[DataMember]
		public bool UseCustomProviderConfiguration { get; set; }

		/// <summary>
		/// Reading Configuration on this wrapper throws when it is marked broken, so check IsBroken
		/// first.
		/// </summary>
		[DataMember]
		public SmsServiceConfigurationWrapper SmsServiceConfiguration { get; set; }
	}
}
