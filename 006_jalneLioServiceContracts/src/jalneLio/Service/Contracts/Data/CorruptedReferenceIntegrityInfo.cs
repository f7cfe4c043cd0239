using System;
using System.Runtime.Serialization;

namespace jalneLio.Service.Contracts.Data
{
	#region ReferenceIntegrity

	/// <summary>
	/// Контракт с описанием потенциально некорректных ссылок на корп. ресурсы, пользователей, торговые точки, сети, программы и пр., используемые в таблицах NC Web-сайта.
	/// </summary>
	[DataContract]
	public sealed class CorruptedReferenceIntegrityInfo
	{
		/// <summary>
		/// Id корп. ресурса
		/// </summary>
		[DataMember]
		public Guid? OrganizationId { get; set; }

		/// <summary>
		/// Id сети
		/// </summary>
		[DataMember]
		public Guid? NetworkId { get; set; }

		/// <summary>
		/// Имя таблицы, в которой найден хотя бы 1 потенциально некорректный элемент.
		/// </summary>
		[DataMember(IsRequired = false)]
		public string Entity { get; set; }

		/// <summary>
		/// Имя найденного потенциально некорректного элемента.
		/// </summary>
		[DataMember(IsRequired = true)]
		public string Name { get; set; }

		/// <summary>
		/// Количество элементов таблицы, в которой есть потенциально некорректные элементы.
		/// </summary>
		[DataMember(IsRequired = true)]
		public int ResultCount { get; set; }
	}

	#endregion
}
