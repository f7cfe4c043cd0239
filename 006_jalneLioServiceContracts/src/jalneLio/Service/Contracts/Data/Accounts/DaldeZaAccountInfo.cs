using System;
using System.Runtime.Serialization;
using jalneLio.Common.Enums;

namespace jalneLio.Service.Contracts.Data.Accounts
{
	/// <summary>
	/// Account record passed in messages. Unlike DaldeZaAccessInfo, it has public setters and
	/// carries no access scope.
	/// </summary>
	[DataContract]
	public sealed class DaldeZaAccountInfo
	{
		/// <summary>
		/// Идентификатор аккаунта. Формируется из переданного идентификатора пользователя из сервиса авторизации
		/// </summary>
		[DataMember(IsRequired = true)]
		public Guid Id { get; set; }
		/// <summary>
		/// Наименование часового пояса, который зарезервирован для будущего использования
		/// </summary>
		[DataMember(IsRequired = true)]
		public string TimeZoneId { get; set; }
		/// <summary>
		/// Внутреннее имя гостя в системе (логин)
		/// Максимальная длина 256 символов
		/// Данное поле регистронезависимо
		/// </summary>
		[DataMember(IsRequired = true)]
		public string UserName { get; set; }
		/// <summary>
		/// Отображаемое имя гостя
		/// Максимальная длина 64 символа
		/// </summary>
		[DataMember(IsRequired = true)]
		public string Name { get; set; }
		[DataMember]
		public string Phone { get; set; }
		[DataMember(IsRequired = true)]
		public string CultureName { get; set; }
		[DataMember(IsRequired = true)]
		public DaldeZaGlobalRoles GlobalRoles { get; set; }
		[DataMember(IsRequired = true)]
		public bool IsActivated { get; set; }
		/// <summary>
		/// Флаг для оперативного отключения аккаунта.
		/// True - аккаунт  отключен (вход в систему невозможен)
		/// </summary>
		[DataMember(IsRequired = true)]
		public bool IsDeleted { get; set; }
		/// <summary>
		/// Gets or sets the user identifier the for external applications.
		/// </summary>
		/// <value>
		/// The user identifier for external applications.
		/// </value>
		[DataMember(IsRequired = true)]
		public string IdForExternalApplications { get; set; }
		[DataMember(IsRequired = true)]
		public int PasswordVersion { get; set; }
		/// <summary>
		/// Accounts built without arguments start activated. IsActivated is false only when it is
		/// set explicitly.
		/// </summary>
		protected DaldeZaAccountInfo()
		{
			IsActivated = true; // default
		}

		/// <summary>
		/// Optional arguments default to null, roles to None and password version to 0. isActivated
		/// has no default here, unlike in the parameterless constructor.
		/// </summary>
		public DaldeZaAccountInfo(Guid id, string timeZoneId, string userName, bool isActivated, bool isDeleted,
			DaldeZaGlobalRoles globalRoles = DaldeZaGlobalRoles.None, int passwordVersion = 0, string name = null, string phone = null, 
			string cultureName = null, string idForExternalApplications = null)
		{
			Id = id;
			TimeZoneId = timeZoneId;
			UserName = userName;
			Name = name;
			Phone = phone;
			CultureName = cultureName;
			GlobalRoles = globalRoles;
			IsActivated = isActivated;
			IsDeleted = isDeleted;
			IdForExternalApplications = idForExternalApplications;
			PasswordVersion = passwordVersion;
		}

		/// <summary>
		/// Only user name, phone and id go into this text.
		/// </summary>
		public override string ToString()
		{
			return $"UserName:{UserName} Phone:{Phone} Id:{Id}";
		}
	}
}
