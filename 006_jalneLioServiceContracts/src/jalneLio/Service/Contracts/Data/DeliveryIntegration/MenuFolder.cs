/*
 * Delivery-integration item for a menu folder, built with a name and non-null id.
 */
using System;
using System.Runtime.Serialization;

namespace jalneLio.Service.Contracts.Data.DeliveryIntegration
{
	[DataContract]
	public class MenuFolder : AbstractApiData
	{
		public MenuFolder(string name, Guid id) : base(name, id)
		{
		}
	}
}
