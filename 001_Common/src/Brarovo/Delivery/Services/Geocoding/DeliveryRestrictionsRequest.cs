using System;
using System.Globalization;
using System.Linq;
using System.Text;
using Brarovo.Common.Services.DeliveryServices.Restrictions;

namespace Brarovo.Delivery.Services.Geocoding
{
	/// <summary>
	/// Класс запроса проверки ограничений доставки
	/// </summary>
	public class DeliveryRestrictionsRequest
	{
		/// <summary>
		/// Является ли доставка курьерской (пешкодоставкой)
		/// </summary>
		public bool IsCourierDelivery { get; set; }

		/// <summary>
		/// Адрес доставки
		/// </summary>
		public RestrictionsAddress DeliveryAddress { get; set; }

		/// <summary>
		/// Дата доставки
		/// </summary>
		public DateTime DeliveryDate { get; set; }

		/// <summary>
		/// Блюда в заказе
		/// </summary>
		public RestrictionsOrderItem[] OrderItems { get; set; }

		/// <summary>
		/// Сумма доставки
		/// </summary>
		public decimal DeliverySum { get; set; }

		/// <summary>
		/// Идентификатор типа заказа
		/// </summary>
		public Guid OrderTypeId { get; set; }

		/// <summary>
		/// Объект проверяемых ограничений
		/// </summary>
		public IDeliveryRestrictions DeliveryRestrictions { get; set; }

		/// <summary>
		/// Сумма скидки
		/// </summary>
		public decimal DiscountSum { get; set; }

		/// <summary>
		/// Расчётная длительность самовывоза
		/// </summary>
		/// <remarks>
		/// Проверяется только для заказов на самовывоз
		/// На сумму доставки и местоположение это поле не влияет, используется только для выбора оптимального РТ
		/// </remarks>
		public long SelfServiceDeliveryDuration { get; set; }

		/// <summary>
		/// Местоположение заказа
		/// </summary>
		public OrderLocation OrderLocation { get; set; }

		/// <summary>
		/// Настроена ли репликация
		/// </summary>
		/// <remarks>
		/// Если указано, что репликация не настроена, то допускается использование старого результата проверки ограничений
		/// </remarks>
		public bool IsReplicationConfigured { get; set; }

		/// <summary>
		/// Builds the text that CalculateHash digests. Adding, removing or reformatting any part
		/// here changes every hash. DeliveryRestrictions, OrderLocation,
		/// SelfServiceDeliveryDuration and IsReplicationConfigured are not part of it.
		/// </summary>
		public virtual StringBuilder StringBuilderHash()
		{
			var s = new StringBuilder();

			if (DeliveryAddress != null)
				s.Append(DeliveryAddress.Geocode);

			// Seconds are dropped, so two dates within the same minute give the same text.
			var deliveryDate = DeliveryDate.ToString("yy-MM-dd HH:mm");
			s.Append(deliveryDate);

			if (IsCourierDelivery)
				s.Append("isCourierDelivery");

			// The "F" format with the invariant culture always writes two decimals with a dot. For
			// example, 150 becomes "150.00" on any machine culture, so the hash does not depend on
			// locale.
			s.Append(DeliverySum.ToString("F", CultureInfo.InvariantCulture)); 
			s.Append(DiscountSum.ToString("F", CultureInfo.InvariantCulture));

			// Sorting by Id keeps the hash the same whatever the order of the items. Modifiers
			// keep their given order. OrderItems must be non-null.
			foreach (var v in OrderItems.ToList().OrderBy(i => i.Id).ToList())
			{
				s.Append(v.Id + "_" + v.Amount.ToString("F", CultureInfo.InvariantCulture));
				foreach (var modifier in v.Modifiers)
				{
					s.Append(modifier.Id + "_" + modifier.Amount.ToString("F", CultureInfo.InvariantCulture));
				}
			}

			s.Append(OrderTypeId);

			return s;
		}

		public string CalculateHash()
		{
			// Equal request text always yields an equal MD5 value, so two hashes can be compared
			// to find requests that did not change.
			return Brarovo.Common.CryptographyUtils.CalculateMd5Hash(StringBuilderHash().ToString());
		}
	}
}
