/*
 * Delivery-integration item for a terminal; its constructor always passes a non-null id.
 */
using System;
using System.Runtime.Serialization;

namespace jalneLio.Service.Contracts.Data.DeliveryIntegration
{
	[DataContract]
	public class DeliveryTerminal : AbstractApiData
	{
		public DeliveryTerminal(string name, Guid id) : base(name, id)
		{
		}
	}
}
