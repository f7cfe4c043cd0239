/*
 * Carries a change to a guest's magnet card as a push payload: the card id, number, track and a
 * deletion flag, on top of the common transaction fields that the base constructor fills.
 */
using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using jalneLio.Common.Enums;

namespace jalneLio.Service.Contracts.Data.Push
{
	[DataContract]
	public class GuestMagnetCardChangedNotificationPushData : CommonTransactionPushDataDto
	{
		/// <summary>
		/// Идентификатор карты гостя
		/// </summary>
		[DataMember, JsonProperty("magnetCardId")]
		public Guid MagnetCardId { get; set; }

		[DataMember, JsonProperty("number")]
		public string Number { get; set; }

		[DataMember, JsonProperty("track")]
		public string Track { get; set; }

		[DataMember, JsonProperty("isDeleted")]
		public bool IsDeleted { get; set; }

		public GuestMagnetCardChangedNotificationPushData(Guid id, Guid organizationId, Guid? uocId,
			GuestSubscriptionNotificationTypes notificationType, Guid customerId, string transactionType,
			string subscriptionPassword, string changedOn, Guid magnetCardId, string number, string track, bool isDeleted)
			: base(organizationId, uocId, customerId, notificationType.ToString(), transactionType,
				changedOn, subscriptionPassword)
		{
			// The caller's id replaces the random one the base constructor assigned, and
			// notificationType reaches the base as its enum name string.
			Id = id;
			MagnetCardId = magnetCardId;
			Number = number;
			Track = track;
			IsDeleted = isDeleted;
		}
	}
}
