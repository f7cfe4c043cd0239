using System;
using System.Runtime.Serialization;

namespace jalneLio.Service.Contracts.Data
{
	#region MagnetCard

	/// <summary>
	/// Данные просроченной магнит-карты для клиента.
	/// </summary>
	[DataContract]
	public class ExpiredMagnetCard
	{
		/// <summary>
		/// Id магнит-карты.
		/// </summary>
		[DataMember]
		public Guid CardId { get; set; }

		/// <summary>
		/// Id ресторана, выпустивший эту карту
		/// </summary>
		[DataMember]
		public short CompanyId { get; set; }
	}

	#endregion
}
