/*
 * Read-only product price from a CRM pricebook. It holds decimal ids, the price, a minimum order
 * count and an optional maximum, a deleted flag, a license type, and a map of license module names
 * to decimal amounts. The map reference is stored as passed.
 */
using System.Collections.Generic;

namespace jalneLio.Service.Contracts.Data.Crm
{
	public class ProductPriceInfo
	{
		public ProductPriceInfo(decimal id, decimal pricebookId, string name, decimal price, decimal minOrderCount,
			decimal? maxOrderCount, bool isDeleted, string licenseType, IDictionary<string, decimal> licenseModules)
		{
			LicenseModules = licenseModules;
			Id = id;
			PricebookId = pricebookId;
			Name = name;
			Price = price;
			MinOrderCount = minOrderCount;
			MaxOrderCount = maxOrderCount;
			IsDeleted = isDeleted;
			LicenseType = licenseType;
		}

		public decimal Id { get; private set; }

		public decimal PricebookId { get; private set; }

		public string Name { get; private set; }

		public decimal Price { get; private set; }

		public decimal MinOrderCount { get; private set; }

		public decimal? MaxOrderCount { get; private set; }

		public string LicenseType { get; private set; }

		public bool IsDeleted { get; private set; }

		public IDictionary<string, decimal> LicenseModules { get; private set; }

		/// <summary>
		/// Reports only the identity fields. For example, Id 5, PricebookId 2 and Name X give "Id =
		/// 5, PricebookId = 2, Name = X".
		/// </summary>
		public override string ToString()
		{
			return $"{nameof(Id)} = {Id}, {nameof(PricebookId)} = {PricebookId}, {nameof(Name)} = {Name}";
		}
	}
}
