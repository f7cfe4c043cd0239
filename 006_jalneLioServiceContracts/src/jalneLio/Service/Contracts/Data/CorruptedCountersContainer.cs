using System.Runtime.Serialization;

namespace jalneLio.Service.Contracts.Data
{
	#region CounterIntegrity

	/// <summary>
	/// Контейнер, содержащий потенциально некорректные счетчики.
	/// </summary>
	[DataContract]
	public sealed class CorruptedCountersContainer
	{
		/// <summary>
		/// Счетчик суммы заказа.
		/// </summary>
		[DataMember(IsRequired = true)]
		public System.Collections.Generic.IList<CorruptedCounterInfo> OrderSum { get; set; }

		/// <summary>
		/// Счетчик суммы списаний с кошелька.
		/// </summary>
		[DataMember(IsRequired = true)]
		public System.Collections.Generic.IList<CorruptedCounterInfo> PayFromWallet { get; set; }
		
		/// <summary>
		/// Счетчик суммы пополнений кошелька из заказов.
		/// </summary>
		[DataMember(IsRequired = true)]
		public System.Collections.Generic.IList<CorruptedCounterInfo> RefillWalletFromOrder { get; set; }
	}

	#endregion
}
