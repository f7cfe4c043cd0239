using System;
using System.Runtime.Serialization;

namespace jalneLio.Service.Contracts.Data.DeliveryIntegration
{
	[DataContract]
	public abstract class AbstractApiData
	{
		public AbstractApiData()
		{
		}

		protected AbstractApiData(string name, Guid? id)
		{
			Name = name;
			Id = id;
		}

		[DataMember(IsRequired = true)]
		public string Name { get; set; }

		[DataMember(IsRequired = true)]
		public Guid? Id { get; set; }
	}

	[DataContract]
	public class DeliveryIntegrationApiData
	{
		public DeliveryIntegrationApiData()
		{
			OrderTypes = new OrderType[0];
			PaymentTypes = new PaymentType[0];
			MenuFolders = new MenuFolder[0];
			DeliveryTerminals = new DeliveryTerminal[0];
		}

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

	[DataContract]
	public class DeliveryTerminal : AbstractApiData
	{
		public DeliveryTerminal(string name, Guid id) : base(name, id)
		{
		}
	}

	[DataContract]
	public class MenuFolder : AbstractApiData
	{
		public MenuFolder(string name, Guid id) : base(name, id)
		{
		}
	}

	[DataContract]
	public class OrderType : AbstractApiData
	{
		public OrderType(string name, Guid id) : base(name, id)
		{
		}
	}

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

        public OrderTypeInfo(Guid id, string name, Front.Data.DeliveryType deliveryType, bool isDeleted)
        {
            Id = id;
            Name = name;
            DeliveryType = deliveryType;
            IsDeleted = isDeleted;
        }
	}

	[DataContract]
	public class PaymentType : AbstractApiData
	{
		public PaymentType(string name, string code, Guid? id) : base(name, id)
		{
			Code = code;
		}

		[DataMember(IsRequired = true)]
		public string Code { get; set; }
	}
}
