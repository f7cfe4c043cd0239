using System;
using System.Runtime.Serialization;

namespace jalneLio.Service.Contracts.Data.DeliveryIntegration
{
    /// <summary>
    /// All four members are IsRequired, so DataContract deserialization fails when a payload lacks
    /// any of them.
    /// </summary>
    [DataContract]
	public class OrderTypeInfo
	{
        /// <summary>
        /// Идентификатор типа заказа.
        /// </summary>
	    [DataMember(IsRequired = true, Name = "id")]
		public Guid Id { get; set; }

        /// <summary>
        /// Наименование типа заказа.
        /// </summary>
        [DataMember(IsRequired = true, Name = "name")]
        public string Name { get; set; }

        /// <summary>
        /// Тип доставки, или его отсутствие.
        /// </summary>
        [DataMember(IsRequired = true, Name = "deliveryType")]
        public Front.Data.DeliveryType DeliveryType { get; set; }

        /// <summary>
        /// Удалён ли тип заказа.
        /// </summary>
        [DataMember(IsRequired = true, Name = "isDeleted")]
        public bool IsDeleted { get; set; }

        public OrderTypeInfo() {} // пустой конструктор для сериализации и Json-сериализации через Newtonsoft.Json

        /// <summary>
        /// Copies the arguments as given; nothing is checked, so a null name is kept.
        /// </summary>
        public OrderTypeInfo(Guid id, string name, Front.Data.DeliveryType deliveryType, bool isDeleted)
        {
            Id = id;
            Name = name;
            DeliveryType = deliveryType;
            IsDeleted = isDeleted;
        }
	}
}
