/*
 * App market product: optional id, name, description and logo URL, a deleted flag, the CRM product
 * and price book ids it maps to, and flags for free and hidden price.
 */
using System;
using System.Runtime.Serialization;

namespace jalneLio.Service.Contracts.Data.ApplicationMarket.Ui
{
	[DataContract]
	public class AppMarketProduct
	{
		[DataMember(IsRequired = true)]
		public Guid? Id { get; set; }

		[DataMember(IsRequired = true)]
		public string Name { get; set; }

		/// <summary>
		/// Description is virtual, so a subclass may override how it is read or stored.
		/// </summary>
		[DataMember(IsRequired = true)]
		public virtual string Description { get; set; }

		[DataMember(IsRequired = true)]
		public string LogoUrl { get; set; }

		[DataMember(IsRequired = true)]
		public bool IsDeleted { get; set; }

		[DataMember(IsRequired = true)]
		public long CrmProductId { get; set; }

		[DataMember(IsRequired = true)]
		public long CrmPriceBookId { get; set; }

		[DataMember(IsRequired = true)]
		public bool IsFree { get; set; }

		[DataMember(IsRequired = true)]
		public bool HidePrice { get; set; }
	}
}
