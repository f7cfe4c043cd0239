using System;
using System.Runtime.Serialization;

namespace jalneLio.Service.Contracts.Data.Accounts
{
	/// <summary>
	/// Registration data for a new user and their legal entity.
	/// </summary>
	[DataContract]
	public class NewUserRegistrationRequest
	{
		/// <summary>
		/// IsRequired means the member must be present in the message; the value itself may still
		/// be null.
		/// </summary>
		[DataMember(IsRequired = true)]
		public Guid? Id { get; set; }


		/// <summary>
		/// Название юрлица
		/// </summary>
		[DataMember(IsRequired = true)]
		public string OrganizationName { get; set; }
		/// <summary>
		/// Юридический адрес юрлица
		/// </summary>
		[DataMember(IsRequired = true)]
		public string OrganizationAddress { get; set; }
		/// <summary>
		/// Имя клиента в Biz (e-mail)
		/// </summary>
		[DataMember(IsRequired = true)]
		public string UserName { get; set; }
		/// <summary>
		/// Телефон клиента в формате "+xxx(xx)xxx-xx-xx"
		/// Используется для верефикации клиента при регистрации и восстановлении пароля.
		/// </summary>
		[DataMember(IsRequired = true)]
		public string UserPhone { get; set; }
		/// <summary>
		/// Пароль клиента 
		/// Максимальная длина 64 символа для биза,в Аккаунтах более 16 и менее 256
		/// </summary>
		[DataMember(IsRequired = true)]
		public string UserPassword { get; set; }
		[DataMember(IsRequired = true)]
		public string UserEmail { get; set; }
		/// <summary>
		/// Дата, до которой следует сохранить аккаунт.
		/// По достижении данной даты аккаунт может быть удален
		/// </summary>
		[DataMember(IsRequired = true)]
		public DateTime ExpirationDate { get; set; }
		/// <summary>
		/// Язык пользователя
		/// </summary>
		[DataMember(IsRequired = true)]
		public string CultureName { get; set; }
		/// <summary>
		/// The currency is given as an ISO name string.
		/// </summary>
		[DataMember(IsRequired = true)]
		public string CurrencyIsoName { get; set; }
		/// <summary>
		/// Id часового пояса для пользователя
		/// </summary>
		[DataMember(IsRequired = true)]
		public string TimeZoneId { get; set; }
		/// <summary>
		/// широта
		/// </summary>
		[DataMember(IsRequired = true)]
		public decimal Latitude { get; set; }
		/// <summary>
		/// долгота
		/// </summary>
		[DataMember(IsRequired = true)]
		public decimal Longitude { get; set; }

		/// <summary>
		/// UserPassword, ExpirationDate, culture and coordinates are not in this text; keep the
		/// password out when adding fields.
		/// </summary>
		public override string ToString()
		{
			return $"legName:{OrganizationName}; legAddr:{OrganizationAddress}, userName:{UserName}, userPhone:{UserPhone}, userEmail:{UserEmail}, timeZoneId:{TimeZoneId}";
		}
	}
}
