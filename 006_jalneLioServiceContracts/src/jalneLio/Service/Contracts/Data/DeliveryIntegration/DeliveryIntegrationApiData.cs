/*
 * Reference lists for a delivery integration: order types, payment types, menu folders and
 * delivery terminals.
 */
using System.Runtime.Serialization;

namespace jalneLio.Service.Contracts.Data.DeliveryIntegration
{
	[DataContract]
	public class DeliveryIntegrationApiData
	{
		/// <summary>
		/// The parameterless constructor starts every list as an empty array, so none of them is
		/// null after it runs.
		/// </summary>
		public DeliveryIntegrationApiData()
		{
			OrderTypes = new OrderType[0];
			PaymentTypes = new PaymentType[0];
			MenuFolders = new MenuFolder[0];
			DeliveryTerminals = new DeliveryTerminal[0];
		}

		/// <summary>
		/// Stores the given arrays as passed, including any null.
		/// </summary>
		public DeliveryIntegrationApiData(OrderType[] orderTypes, PaymentType[] paymentTypes, MenuFolder[] menuFolders, DeliveryTerminal[] deliveryTerminals)
		{
			OrderTypes = orderTypes;
			PaymentTypes = paymentTypes;
			MenuFolders = menuFolders;
			DeliveryTerminals = deliveryTerminals;
		}

		[DataMember(IsRequired = true)]
		public OrderType[] OrderTypes { get; set; }

		[DataMember(IsRequired = true)]
		public PaymentType[] PaymentTypes { get; set; }

		[DataMember(IsRequired = true)]
		public MenuFolder[] MenuFolders { get; set; }

		[DataMember(IsRequired = true)]
		public DeliveryTerminal[] DeliveryTerminals { get; set; }
	}
}
