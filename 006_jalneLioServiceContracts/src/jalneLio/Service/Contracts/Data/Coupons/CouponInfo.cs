/*
 * Coupon state as sent over the contract.
 */
using System;
using System.Runtime.Serialization;

namespace jalneLio.Service.Contracts.Data.Coupons
{
	[DataContract]
	public class CouponInfo
	{
		private CouponInfo()
		{
		}

		public CouponInfo(Guid id, string number, bool isActivated, bool isDeleted, bool reusable)
		{
			Id = id;
			Number = number;
			IsActivated = isActivated;
			IsDeleted = isDeleted;
			// OneUse is stored as the inverse of the reusable argument: reusable true gives OneUse
			// false, and reusable false gives OneUse true.
			OneUse = !reusable;
		}

		[DataMember(IsRequired = true)] 
		public Guid Id { get; set; }

		[DataMember(IsRequired = true)] 
		public string Number { get; set; }

		[DataMember(IsRequired = true)] 
		public bool IsActivated { get; set; }

		[DataMember(IsRequired = true)] 
		public bool IsDeleted { get; set; }

		[DataMember(IsRequired = true)] 
		public bool OneUse { get; set; }
	}
}
