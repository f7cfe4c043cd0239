using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using System.Text;
using jalneLio.Common;
using Enums = jalneLio.Common.Enums;

namespace jalneLio.Service.Contracts.Data
{
	#region CompanyExportDataProvider

	[Serializable]
	[DataContract]
	public abstract class CompanyExportDataContract : ICompanyExportDataContract
	{
		public virtual object GetPropertyValue(string propName)
		{
			switch (propName)
			{
				case nameof(Id):
					return Id;
				case nameof(Revision):
					return Revision;
				default:
					throw new ArgumentOutOfRangeException(nameof(propName), propName, @"Unknown property " + propName + @" for " + GetType().Name + @" contract.");
			}
		}

		public virtual string[] GetPropertyNames()
		{
			return PropertyNames;
		}

		public virtual System.Collections.Generic.IReadOnlyDictionary<string, System.Type> GetPropertyTypes()
		{
			return PropertyTypes;
		}

		[DataMember]
		public Guid Id { get; set; }

		[DataMember]
		public long Revision { get; set; }

		public string GetPropertyDbColumnName(string propertyName)
		{
			if (PropertyDbColumnNames.Count == 0)
			{
				return propertyName;
			}

			if (!PropertyDbColumnNames.TryGetValue(propertyName, out var propertyTypeName))
			{
				return propertyName;
			}

			return propertyTypeName;
		}

		protected virtual System.Collections.Generic.IReadOnlyDictionary<string, string> PropertyDbColumnNames =>
			PropertyDbColumnNamesInner;

		/// <inheritdoc />
		public override string ToString()
		{
			var sb = new StringBuilder(GetType().Name).Append(@": ");

			var propertyNames = GetPropertyNames();

			foreach (var name in propertyNames)
			{
				sb.Append(name).Append(@": '");

				var lowerName = name.ToLowerInvariant();

				if (lowerName.Contains(@"password") || lowerName.Contains(@"hash") || lowerName.Contains(@"key") ||
				    lowerName.Contains(@"json"))
				{
					sb.Append(@"****");
				}
				else
				{
					sb.Append(GetPropertyValue(name));
				}

				sb.Append(@"', ");
			}

			if (PropertyNames.Length > 0)
			{
				sb.Remove(sb.Length - 2, 2).Append(@".");
			}

			return sb.ToString();
		}

		private static readonly string[] PropertyNames = 
		{
			nameof(Id), nameof(Revision)
		};

		private static readonly System.Collections.Generic.IReadOnlyDictionary<string, System.Type> PropertyTypes =
			new System.Collections.Generic.Dictionary<string, System.Type>
			{
				[nameof(Id)] = typeof(System.Guid),
				[nameof(Revision)] = typeof(long)
			};

		private static readonly System.Collections.Generic.IReadOnlyDictionary<string, string>
			PropertyDbColumnNamesInner =
				new System.Collections.Generic.Dictionary<string, string>();
	}

    #endregion

    #region CorporateBonusProgram

	[DataContract]
	public class CorporateNutritionOrganization
	{
        [DataMember(IsRequired = true)]
        public Guid Id { get; set; }

		[DataMember(IsRequired = true)]
		public string Name { get; set; }

		private string customBonusName;
		[DataMember(IsRequired = false)]
        public string CustomBonusName
        {
            get { return customBonusName; }
            set
            {
                if (value == null)
                {
                    customBonusName = null;
                }
                string trimmed = EncodingHelper.Trim(value);
                if (trimmed != null && EncodingHelper.TryGetControlChar(trimmed, out var invalidChar))
                {
                    throw new ArgumentException(string.Format("Custom bonus name contains forbidden symbol: U+{0}", (int)invalidChar));
                }
                customBonusName = trimmed;
            }
        }

        [DataMember(IsRequired = true)]
	    public bool IsActive { get; set; }

	    #region WalletNotifications

		[DataMember(IsRequired = true)]
		public Enums.WalletNotificationType WalletNotificationType { get; set; }

		[DataMember(IsRequired = true)]
		public bool IsSendPush { get; set; }
		
		[DataMember(IsRequired = false)]
		public Guid? PushEndpointId { get; set; }

		[DataMember(IsRequired = true)]
        public bool IsApplyForAllOrganizations { get; set; }

		[DataMember(IsRequired = true)]
        public DateTime ServiceFrom { get; set; }

		[DataMember(IsRequired = false)]
		public Guid OrganizationOrNetworkId { get; set; }

		[DataMember(IsRequired = false)]
        public DateTime? ServiceTo { get; set; }

		[DataMember(IsRequired = false)]
	    public string Comment { get; set; }

		[DataMember(IsRequired = true)]
	    public Enums.ProgramType ProgramType { get; set; }

		[DataMember(IsRequired = true)]
	    public Enums.RefillType RefillType { get; set; }

		[DataMember(IsRequired = true)]
	    public Guid? OriginBonusSettingsId { get; set; }
		
		[DataMember(IsRequired = true)]
		public Enums.TemplateType TemplateType { get; set; }

		[DataMember(IsRequired = false)]
		public bool? IsBindedToNetwork { get; set; }

		#endregion

		[DataMember(IsRequired = false)]
		public bool IsExchangeRateEnabled { get; set; }

		/// <inheritdoc />
		public override string ToString()
	    {
		    return $@"Id:{Id}, Name:{Name}, IsActive:{IsActive}";
	    }
	}

	#endregion

	#region CorporateProgramValidationResult

	/// <summary>
	/// Данные, требующиеся для валидации КПП технологом. Нет реплики.
	/// </summary>
	[DataContract]
	public class CorporateProgramValidationResult
	{
		[DataMember(IsRequired = true)]
		public System.Collections.Generic.IList<string> WarnMessages { get; set; }

		public CorporateProgramValidationResult() { }

		public CorporateProgramValidationResult(string warnMessage)
		{
			WarnMessages = new System.Collections.Generic.List<string>();

			if (!string.IsNullOrEmpty(warnMessage))
			{
				WarnMessages.Add(warnMessage);
			}
		}
	}

	#endregion

	#region CounterIntegrity

	/// <summary>
	/// Контракт с описанием потенциально некорректных счетчиков.
	/// </summary>
	[DataContract]
	public sealed class CorruptedCounterInfo
	{
		/// <summary>
		/// Id компании.
		/// </summary>
		[DataMember]
		public short CompanyId { get; set; }

		/// <summary>
		/// Имя счетчика.
		/// </summary>
		[DataMember(IsRequired = true)]
		public string Name { get; set; }

		/// <summary>
		/// Количество найденных некорректных элементов. По определению потенциально некорректный элемент суммарная сумма его транзакций не равна нулю.
		/// </summary>
		[DataMember(IsRequired = true)]
		public int ResultCount { get; set; }
	}

	/// <summary>
	/// Контейнер, содержащий потенциально некорректные счетчики.
	/// </summary>
	[DataContract]
	public sealed class CorruptedCountersContainer
	{
		/// <summary>
		/// Счетчик суммы заказа.
		/// </summary>
		[DataMember(IsRequired = true)]
		public System.Collections.Generic.IList<CorruptedCounterInfo> OrderSum { get; set; }

		/// <summary>
		/// Счетчик суммы списаний с кошелька.
		/// </summary>
		[DataMember(IsRequired = true)]
		public System.Collections.Generic.IList<CorruptedCounterInfo> PayFromWallet { get; set; }
		
		/// <summary>
		/// Счетчик суммы пополнений кошелька из заказов.
		/// </summary>
		[DataMember(IsRequired = true)]
		public System.Collections.Generic.IList<CorruptedCounterInfo> RefillWalletFromOrder { get; set; }
	}

	#endregion

	#region ReferenceIntegrity

	/// <summary>
	/// Контракт с описанием потенциально некорректных ссылок на корп. ресурсы, пользователей, торговые точки, сети, программы и пр., используемые в таблицах NC Web-сайта.
	/// </summary>
	[DataContract]
	public sealed class CorruptedReferenceIntegrityInfo
	{
		/// <summary>
		/// Id корп. ресурса
		/// </summary>
		[DataMember]
		public Guid? OrganizationId { get; set; }

		/// <summary>
		/// Id сети
		/// </summary>
		[DataMember]
		public Guid? NetworkId { get; set; }

		/// <summary>
		/// Имя таблицы, в которой найден хотя бы 1 потенциально некорректный элемент.
		/// </summary>
		[DataMember(IsRequired = false)]
		public string Entity { get; set; }

		/// <summary>
		/// Имя найденного потенциально некорректного элемента.
		/// </summary>
		[DataMember(IsRequired = true)]
		public string Name { get; set; }

		/// <summary>
		/// Количество элементов таблицы, в которой есть потенциально некорректные элементы.
		/// </summary>
		[DataMember(IsRequired = true)]
		public int ResultCount { get; set; }
	}

	/// <summary>
	/// Контейнер, содержащий потенциально некорректные ссылки на корп. ресурсы, пользователей, торговые точки, сети, программы и пр., используемые в таблицах NC Web-сайта.
	/// </summary>
	[DataContract]
	public sealed class CorruptedReferenceIntegrityContainer
	{
		/// <summary>
		/// Потенциально некорректные кошельки.
		/// </summary>
		[DataMember(IsRequired = true)]
		public System.Collections.Generic.IList<CorruptedReferenceIntegrityInfo> Wallets { get; set; }

		/// <summary>
		/// Потенциально некорректные заказы.
		/// </summary>
		[DataMember(IsRequired = true)]
		public System.Collections.Generic.IList<CorruptedReferenceIntegrityInfo> Orders { get; set; }

		/// <summary>
		/// Потенциально некорректные категории гостей.
		/// </summary>
		[DataMember(IsRequired = true)]
		public System.Collections.Generic.IList<CorruptedReferenceIntegrityInfo> GuestCategories { get; set; }

		/// <summary>
		/// Потенциально некорректные магнит-карты.
		/// </summary>
		[DataMember(IsRequired = true)]
		public System.Collections.Generic.IList<CorruptedReferenceIntegrityInfo> MagnetCards { get; set; }

		/// <summary>
		/// Потенциально некорректные рестораны.
		/// </summary>
		[DataMember(IsRequired = true)]
		public System.Collections.Generic.IList<CorruptedReferenceIntegrityInfo> Companies { get; set; }

		/// <summary>
		/// Потенциально некорректные гости.
		/// </summary>
		[DataMember(IsRequired = true)]
		public System.Collections.Generic.IList<CorruptedReferenceIntegrityInfo> Guests { get; set; }

		/// <summary>
		/// Потенциально некорректные ресурсы.
		/// </summary>
		[DataMember(IsRequired = true)]
		public System.Collections.Generic.IList<CorruptedReferenceIntegrityInfo> OrgainzationNetworkEntities { get; set; }

		/// <summary>
		/// Обнаружены ли транзакции аноним. гостя, которые ссылаются на несуществующие кнопки быстрой оплаты.
		/// </summary>
		[DataMember(IsRequired = true)]
		public bool HasWrongAnonymousTransactions { get; set; }

		/// <summary>
		/// Обнаружены ли транзакции с несуществующими гостями.
		/// </summary>
		[DataMember(IsRequired = true)]
		public bool HasTransactionsWithoutGuests { get; set; }
		
		/// <summary>
		/// Существуют ли пользователи тенанта, у которых в качестве последнего использованного ресторана указан ресторан, не принадлежащий тенанту.
		/// </summary>
		[DataMember(IsRequired = true)]
		public bool HasLastVisitedOrganizationIdToIncorrectCompany { get; set; }
	}

	#endregion

	#region DeletedCache

	#region WalletIntegrity

	/// <summary>
	/// Контракт с описанием потенциально некорректных кошельков.
	/// </summary>
	[DataContract]
	public sealed class CorruptedWalletInfo
	{
		/// <summary>
		/// Id корп. ресурса или сети. Используется в комбинации с IsNetwork, чтобы однозначно определить ресурс.
		/// </summary>
		[DataMember]
		public Guid OrganizationOrNetworkId { get; set; }

		/// <summary>
		/// Имя корп. ресурса или сети.
		/// </summary>
		[DataMember]
		public string Name { get; set; }

		/// <summary>
		/// True, если имя принадлежит сети, в противном случае - ресторану.
		/// </summary>
		[DataMember]
		public bool IsNetwork { get; set; }

		/// <summary>
		/// Количество найденных некорректных элементов. По определению потенциально некорректные элементы суммарная сумма их транзакций не равна нулю.
		/// </summary>
		[DataMember(IsRequired = true)]
		public int ResultCount { get; set; }
	}

	#endregion

	#endregion

	#region MagnetCard

	/// <summary>
	/// Данные просроченной магнит-карты для клиента.
	/// </summary>
	[DataContract]
	public class ExpiredMagnetCard
	{
		/// <summary>
		/// Id магнит-карты.
		/// </summary>
		[DataMember]
		public Guid CardId { get; set; }

		/// <summary>
		/// Id ресторана, выпустивший эту карту
		/// </summary>
		[DataMember]
		public short CompanyId { get; set; }
	}

	#endregion

	#region GuestCategory

	/// <summary>
	/// Категории гостей с информацией об ограничениях на редактирование
	/// </summary>
	[DataContract]
	public class GuestCategoriesWithRestrictions
	{
		/// <summary>
		/// Категории гостей
		/// </summary>
		[DataMember(IsRequired = true, Name = "guestCategories")]
		public System.Collections.Generic.List<GuestCategory> GuestCategories { get; set; }

		/// <summary>
		/// Нужно ли будет подтверждение превышения лимита в 64 КК
		/// </summary>
		[DataMember(IsRequired = true, Name = "isOvercome64LimitConfirmationRequired")]
		public bool IsOvercome64LimitConfirmationRequired { get; set; }

		/// <summary>
		/// Можно ли создавать категорию
		/// </summary>
		[DataMember(IsRequired = true, Name = "canNewCategoryBeCreated")]
		public bool CanNewCategoryBeCreated { get; set; }
	}
	#endregion
}
