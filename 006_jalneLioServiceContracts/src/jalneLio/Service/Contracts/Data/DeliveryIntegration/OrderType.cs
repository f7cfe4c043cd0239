/*
 * Delivery-integration item for an order type, built with a name and non-null id.
 */
using System;
using System.Runtime.Serialization;

namespace jalneLio.Service.Contracts.Data.DeliveryIntegration
{
	[DataContract]
	public class OrderType : AbstractApiData
	{
		public OrderType(string name, Guid id) : base(name, id)
		{
		}
	}
}
