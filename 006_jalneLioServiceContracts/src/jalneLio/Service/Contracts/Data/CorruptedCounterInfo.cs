using System.Runtime.Serialization;

namespace jalneLio.Service.Contracts.Data
{
	#region CounterIntegrity

	/// <summary>
	/// Контракт с описанием потенциально некорректных счетчиков.
	/// </summary>
	[DataContract]
	public sealed class CorruptedCounterInfo
	{
		/// <summary>
		/// Id компании.
		/// </summary>
		[DataMember]
		public short CompanyId { get; set; }

		/// <summary>
		/// Имя счетчика.
		/// </summary>
		[DataMember(IsRequired = true)]
		public string Name { get; set; }

		/// <summary>
		/// Количество найденных некорректных элементов. По определению потенциально некорректный элемент суммарная сумма его транзакций не равна нулю.
		/// </summary>
		[DataMember(IsRequired = true)]
		public int ResultCount { get; set; }
	}

	#endregion
}
