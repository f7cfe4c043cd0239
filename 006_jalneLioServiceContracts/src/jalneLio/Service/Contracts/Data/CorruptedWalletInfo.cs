using System;
using System.Runtime.Serialization;

namespace jalneLio.Service.Contracts.Data
{
	#region DeletedCache

	#region WalletIntegrity

	/// <summary>
	/// Контракт с описанием потенциально некорректных кошельков.
	/// </summary>
	[DataContract]
	public sealed class CorruptedWalletInfo
	{
		/// <summary>
		/// Id корп. ресурса или сети. Используется в комбинации с IsNetwork, чтобы однозначно определить ресурс.
		/// </summary>
		[DataMember]
		public Guid OrganizationOrNetworkId { get; set; }

		/// <summary>
		/// Имя корп. ресурса или сети.
		/// </summary>
		[DataMember]
		public string Name { get; set; }

		/// <summary>
		/// True, если имя принадлежит сети, в противном случае - ресторану.
		/// </summary>
		[DataMember]
		public bool IsNetwork { get; set; }

		/// <summary>
		/// Количество найденных некорректных элементов. По определению потенциально некорректные элементы суммарная сумма их транзакций не равна нулю.
		/// </summary>
		[DataMember(IsRequired = true)]
		public int ResultCount { get; set; }
	}

	#endregion

	#endregion
}
