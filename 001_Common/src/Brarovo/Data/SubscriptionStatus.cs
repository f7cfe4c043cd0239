/*
 * Enum-like class with four fixed subscription states, each holding its string value and a
 * resource id used for its localized name.
 */
using System;
using Brarovo.Framework.Data;
using Brarovo.Common.Localization;

namespace Brarovo.Data
{
	[DataClass("SubscriptionStatus")]
	[EnumClass]
	public class SubscriptionStatus : LocalizableName<SubscriptionStatus>
	{
		public static readonly SubscriptionStatus UNSUBSCRIBED= new SubscriptionStatus("UNSUBSCRIBED");
		public static readonly SubscriptionStatus SUBSCRIPTION_EXPIRED= new SubscriptionStatus("SUBSCRIPTION_EXPIRED");
		public static readonly SubscriptionStatus PERIODICALLY_LISTENING= new SubscriptionStatus("PERIODICALLY_LISTENING");
		public static readonly SubscriptionStatus IMMEDIATELY_LISTENING= new SubscriptionStatus("IMMEDIATELY_LISTENING");

		private readonly string __value;
		private readonly string __nameResId;
		private SubscriptionStatus(string __value)
		{
			this.__value= __value;
			// Builds the id as the prefix plus the value, so UNSUBSCRIBED gets
			// SUBSCRIPTIONSTATUS_NAME_UNSUBSCRIBED.
			this.__nameResId= "SUBSCRIPTIONSTATUS_NAME_" + __value;
		}

		/// <summary>
		/// Needs an exact, case-sensitive match and returns the shared instance, so equality by
		/// reference holds; null or any other string falls to default and throws ArgumentException.
		/// </summary>
		public static SubscriptionStatus Parse(string value)
		{
			switch (value)
			{
				case "UNSUBSCRIBED":return UNSUBSCRIBED;
				case "SUBSCRIPTION_EXPIRED":return SUBSCRIPTION_EXPIRED;
				case "PERIODICALLY_LISTENING":return PERIODICALLY_LISTENING;
				case "IMMEDIATELY_LISTENING":return IMMEDIATELY_LISTENING;
				default:throw new ArgumentException("Undefined enum constant:"+ value);
			}
		}

		public static SubscriptionStatus[] VALUES
		{
			get
			{
				// Returns a new array on each call, listing the four states in the order they are
				// declared.
				return new SubscriptionStatus[] {UNSUBSCRIBED, SUBSCRIPTION_EXPIRED, PERIODICALLY_LISTENING, IMMEDIATELY_LISTENING};
			}
		}

		public string _Value
		{
			get { return __value; }
		}

		/// <summary>
		/// Overrides the base property with the id built in the constructor.
		/// </summary>
		public override string NameResId
		{
			get { return __nameResId; }
		}
	}
}
