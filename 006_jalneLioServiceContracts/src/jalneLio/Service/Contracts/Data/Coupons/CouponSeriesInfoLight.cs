/*
 * Summary data for a coupon series. Only IsActive is optional in the contract.
 */
using System;
using System.Runtime.Serialization;

namespace jalneLio.Service.Contracts.Data.Coupons
{
	[DataContract(Name = "couponSeriesInfoLight")]
	[KnownType(typeof(CouponSeriesInfo))]
	public class CouponSeriesInfoLight
	{
		[DataMember(IsRequired = true)] 
		public Guid Id { get; set; }

		[DataMember(IsRequired = true)] 
		public string Name { get; set; }

		[DataMember(IsRequired = true)] 
		public DateTime WhenCreated { get; set; }

		[DataMember] 
		public bool IsActive { get; set; }
	}
}
