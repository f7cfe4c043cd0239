/*
 * CRM product with its price book id, name, decimal price, minimum and optional maximum order
 * counts, license type and deleted flag.
 */
using System;
using System.Runtime.Serialization;

namespace jalneLio.Service.Contracts.Data.ApplicationMarket.Ui
{
	[DataContract]
	public class CrmProduct
	{
		[DataMember(IsRequired = true)]
		public Guid? Id { get; set; }

		[DataMember(IsRequired = true)]
		public long CrmId { get; set; }

		[DataMember(IsRequired = true)]
		public long PriceBookId { get; set; }

		[DataMember(IsRequired = true)]
		public string Name { get; set; }

		[DataMember(IsRequired = true)]
		public decimal Price { get; set; }

		[DataMember(IsRequired = true)]
		public decimal MinOrderCount { get; set; }

		/// <summary>
		/// MaxOrderCount is nullable while MinOrderCount is not; both are decimals rather than
		/// integers.
		/// </summary>
		[DataMember(IsRequired = true)]
		public decimal? MaxOrderCount { get; set; }

		[DataMember(IsRequired = true)]
		public ProductLicenseType LicenseType { get; set; }

		[DataMember(IsRequired = true)]
		public bool IsDeleted { get; set; }
	}
}
