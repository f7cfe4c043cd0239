using System.Runtime.Serialization;

namespace jalneLio.Service.Contracts.Data
{
	#region ReferenceIntegrity

	/// <summary>
	/// Контейнер, содержащий потенциально некорректные ссылки на корп. ресурсы, пользователей, торговые точки, сети, программы и пр., используемые в таблицах NC Web-сайта.
	/// </summary>
	[DataContract]
	public sealed class CorruptedReferenceIntegrityContainer
	{
		/// <summary>
		/// Потенциально некорректные кошельки.
		/// </summary>
		[DataMember(IsRequired = true)]
		public System.Collections.Generic.IList<CorruptedReferenceIntegrityInfo> Wallets { get; set; }

		/// <summary>
		/// Потенциально некорректные заказы.
		/// </summary>
		[DataMember(IsRequired = true)]
		public System.Collections.Generic.IList<CorruptedReferenceIntegrityInfo> Orders { get; set; }

		/// <summary>
		/// Потенциально некорректные категории гостей.
		/// </summary>
		[DataMember(IsRequired = true)]
		public System.Collections.Generic.IList<CorruptedReferenceIntegrityInfo> GuestCategories { get; set; }

		/// <summary>
		/// Потенциально некорректные магнит-карты.
		/// </summary>
		[DataMember(IsRequired = true)]
		public System.Collections.Generic.IList<CorruptedReferenceIntegrityInfo> MagnetCards { get; set; }

		/// <summary>
		/// Потенциально некорректные рестораны.
		/// </summary>
		[DataMember(IsRequired = true)]
		public System.Collections.Generic.IList<CorruptedReferenceIntegrityInfo> Companies { get; set; }

		/// <summary>
		/// Потенциально некорректные гости.
		/// </summary>
		[DataMember(IsRequired = true)]
		public System.Collections.Generic.IList<CorruptedReferenceIntegrityInfo> Guests { get; set; }

		/// <summary>
		/// Потенциально некорректные ресурсы.
		/// </summary>
		[DataMember(IsRequired = true)]
		public System.Collections.Generic.IList<CorruptedReferenceIntegrityInfo> OrgainzationNetworkEntities { get; set; }

		/// <summary>
		/// Обнаружены ли транзакции аноним. гостя, которые ссылаются на несуществующие кнопки быстрой оплаты.
		/// </summary>
		[DataMember(IsRequired = true)]
		public bool HasWrongAnonymousTransactions { get; set; }

		/// <summary>
		/// Обнаружены ли транзакции с несуществующими гостями.
		/// </summary>
		[DataMember(IsRequired = true)]
		public bool HasTransactionsWithoutGuests { get; set; }
		
		/// <summary>
		/// Существуют ли пользователи тенанта, у которых в качестве последнего использованного ресторана указан ресторан, не принадлежащий тенанту.
		/// </summary>
		[DataMember(IsRequired = true)]
		public bool HasLastVisitedOrganizationIdToIncorrectCompany { get; set; }
	}

	#endregion
}
