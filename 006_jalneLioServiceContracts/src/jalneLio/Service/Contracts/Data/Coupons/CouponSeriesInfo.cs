/*
 * Coupon series data extended with the full list of its coupons, under contract name
 * couponSeriesInfo.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace jalneLio.Service.Contracts.Data.Coupons
{
	[DataContract(Name = "couponSeriesInfo")]
	public class CouponSeriesInfo : CouponSeriesInfoLight
	{
		[DataMember(IsRequired = true)] 
		public IList<CouponInfo> Coupons { get; set; }
	}
}
