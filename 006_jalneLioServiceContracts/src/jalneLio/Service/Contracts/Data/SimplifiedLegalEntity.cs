/*
 * Reduced view of a legal entity with its currency settings. The public constructor sets all five
 * members; the protected one lets serializers and subclasses build an empty instance.
 */
using System;
using System.Runtime.Serialization;

namespace jalneLio.Service.Contracts.Data {
	[DataContract]
	public class SimplifiedLegalEntity {
		[DataMember(IsRequired = true)]
		public Guid Id { get; set; }

		[DataMember(IsRequired = true)]
		public string Name { get; set; }

		[DataMember(IsRequired = true)]
		public string CurrencyIsoName { get; set; }

		[DataMember(IsRequired = true)]
		public decimal MinimumDenomination { get; set; }

		[DataMember(IsRequired = true)]
		public bool UseDecimalPartLengthFromMinimumDenomination { get; set; }

		protected SimplifiedLegalEntity() { }

		public SimplifiedLegalEntity(Guid id, string name, string currencyIsoName, decimal minimumDenomination, bool useDecimalPartLengthFromMinimumDenomination) {
			Id = id;
			Name = name;
			CurrencyIsoName = currencyIsoName;
			MinimumDenomination = minimumDenomination;
			UseDecimalPartLengthFromMinimumDenomination = useDecimalPartLengthFromMinimumDenomination;
		}

		/// <summary>
		/// Only id and name appear, for example "id:" then the Guid, then ",name:North". Currency
		/// and denomination values must be logged separately.
		/// </summary>
		public override string ToString() {
			return $"id:{Id},name:{Name}";
		}
	}
}
