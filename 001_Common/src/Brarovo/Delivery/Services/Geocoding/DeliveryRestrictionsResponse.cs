using System.Collections.Generic;
using Brarovo.Common.Services.DeliveryServices.Restrictions;

namespace Brarovo.Delivery.Services.Geocoding
{
	/// <summary>
	/// Класс результата проверки ограничений доставки
	/// </summary>
	public class DeliveryRestrictionsResponse
	{
		/// <summary>
		/// Доставка возможна
		/// </summary>
		public bool IsAllowed { get; set; }

		/// <summary>
		/// Причина отказа от проверки ограничений
		/// </summary>
		public string RejectCause { get; set; }

		/// <summary>
		/// Внешний идентификатор адреса в базе, если адрес был найден геолокацией. Пустой в остальных случаях.
		/// </summary>
		public string AddressExternalId { get; set; }

		/// <summary>
		/// Координаты адреса, если адрес был найден геолокацией. Пустой в остальных случаях.
		/// </summary>
		public OrderLocation Location { get; set; }

		/// <summary>
		/// Разрешенные причины доставки с их длительностью
		/// </summary>
		public IList<AllowedItemWithDuration> AllowedItems { get; set; }

		/// <summary>
		/// Создает результат, содержимый в себе одну причину отказа доставки
		/// </summary>
		public static DeliveryRestrictionsResponse Reject(string rejectCause, string addressId = null, OrderLocation location = null)
		{
			// A rejection carries one cause and, optionally, the geocoded address id and location.
			// AllowedItems stays null here, so readers must check IsAllowed or null before
			// iterating it.
			return new DeliveryRestrictionsResponse
			{
				IsAllowed = false,
				RejectCause = rejectCause,
				AddressExternalId = addressId,
				Location = location,
			};
		}
	}
}
