using System;

namespace Brarovo.Delivery.Services.Geocoding
{
	/// <summary>
	/// Контейнер, содержащий идентификатор терминала доставки разрешенной причины доставки, а также длительность доставки для неё.
	/// </summary>
	public sealed class AllowedItemWithDuration
	{
		/// <summary>
		/// Длительность доставки
		/// </summary>
		public long DeliveryDurationInMinutes { get; private set; }

		/// <summary>
		/// The terminal id may be null. The duration, in minutes, is stored as given, with no range
		/// check.
		/// </summary>
		public AllowedItemWithDuration(Guid? deliveryTerminalId, long deliveryDuration)
		{
			DeliveryTerminalId = deliveryTerminalId;
			DeliveryDurationInMinutes = deliveryDuration;
		}
	    
		/// <summary>
		/// Идентификатор терминала доставки
		/// </summary>
		public Guid? DeliveryTerminalId { get; private set; }
	}
}
