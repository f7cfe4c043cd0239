/*
 * Carries a change to a guest's category binding as a push payload. It has the same base setup as
 * the other push types, plus a category id and optional order and terminal data.
 */
using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using jalneLio.Common.Enums;

namespace jalneLio.Service.Contracts.Data.Push
{
	[DataContract]
	public class GuestCategoryBindingChangedSubscriptionNotificationPushData : CommonTransactionPushDataDto
	{
		/// <summary>
		/// This JSON key differs from CategoryId's key only in its Cyrillic first letter, so the
		/// payload carries both keys; the constructor sets both to the same value.
		/// </summary>
		[Obsolete("Current field contains Cyrillic 'с', use CategoryId field instead.")]
		[DataMember, JsonProperty("сategoryId")]
		public Guid CategoryIdObsolete { get; set; }

		[DataMember, JsonProperty("categoryId")]
		public Guid CategoryId { get; set; }

		/// <summary>
		/// Номер заказа
		/// </summary>
		[DataMember, JsonProperty("orderNumber")]
		public int? OrderNumber { get; set; }

		/// <summary>
		/// Доставка ли заказ
		/// </summary>
		[DataMember, JsonProperty("isDelivery")]
		public bool? IsDelivery { get; set; }

		[DataMember, JsonProperty("terminalGroupId")]
		public Guid? TerminalGroupId { get; set; }

		public GuestCategoryBindingChangedSubscriptionNotificationPushData(Guid id, Guid organizationId, Guid? uocId,
			GuestSubscriptionNotificationTypes notificationType, Guid customerId, string transactionType,
			string subscriptionPassword, string changedOn, Guid categoryId, 
			int? orderNumber, bool? isDelivery, Guid? terminalGroupId)
			: base(organizationId, uocId, customerId, notificationType.ToString(), transactionType, 
				changedOn, subscriptionPassword)
		{
			// Replaces the random Id set by the base constructor with the caller's id.
			Id = id;
			CategoryId = categoryId;
#pragma warning disable CS0618
			CategoryIdObsolete = categoryId;
#pragma warning restore CS0618
			OrderNumber = orderNumber;
			IsDelivery = isDelivery;
			TerminalGroupId = terminalGroupId;
		}
	}
}
