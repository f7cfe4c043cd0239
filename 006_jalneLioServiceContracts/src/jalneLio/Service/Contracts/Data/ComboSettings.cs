using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using jalneLio.Service.Contracts.Api.Data.Nomenclature;
using jalneLio.Service.Contracts.Properties;
using Brarovo.Framework.Common;

namespace jalneLio.Service.Contracts.Data
{
    #region BonusFactorSchedule

    /// <summary>
    /// Контракт для расписания вычисления фактора начисления бонусов, применяемых к гостям.
    /// </summary>
    [DataContract]
    public sealed class BonusFactorScheduleInfo
    {
        /// <summary>
        /// Id.
        /// </summary>
        [DataMember(IsRequired = true)]
        public Guid Id { get; set; }

        /// <summary>
        /// Время, с которого применяется модификатор.
        /// </summary>
        [DataMember(IsRequired = true)]
        public TimeSpan TimeFrom { get; set; }

        /// <summary>
        /// Время, до которого применяется модификатор.
        /// </summary>
        [DataMember(IsRequired = true)]
        public TimeSpan TimeTo { get; set; }

        /// <summary>
        /// Включен ли в расписание Понедельник.
        /// </summary>
        [DataMember(IsRequired = true)]
        public bool Monday { get; set; }

        /// <summary>
        /// Включен ли в расписание Вторник.
        /// </summary>
        [DataMember(IsRequired = true)]
        public bool Tuesday { get; set; }

        /// <summary>
        /// Включена ли в расписание Среда.
        /// </summary>
        [DataMember(IsRequired = true)]
        public bool Wednesday { get; set; }

        /// <summary>
        /// Включен ли в расписание Четверг.
        /// </summary>
        [DataMember(IsRequired = true)]
        public bool Thursday { get; set; }

        /// <summary>
        /// Включена ли в расписание Пятница.
        /// </summary>
        [DataMember(IsRequired = true)]
        public bool Friday { get; set; }

        /// <summary>
        /// Включена ли в расписание Суббота.
        /// </summary>
        [DataMember(IsRequired = true)]
        public bool Saturday { get; set; }

        /// <summary>
        /// Включено ли в расписание Воскресенье.
        /// </summary>
        [DataMember(IsRequired = true)]
        public bool Sunday { get; set; }

        /// <summary>
        /// Включено ли в расписание применение модификатора для условия открытия заказа.
        /// </summary>
        [DataMember(IsRequired = true)]
        public bool ApplyOnCreateOrder { get; set; }

        /// <summary>
        /// Включено ли в расписание применение модификатора для условия закрытия заказа.
        /// </summary>
        [DataMember(IsRequired = true)]
        public bool ApplyOnCloseOrder { get; set; }

        /// <summary>
        /// Включено ли в расписание применение модификатора для условия печати позиции заказа.
        /// </summary>
        [DataMember(IsRequired = true)]
        public bool ApplyOnOrderItemPrintTime { get; set; }
        
        /// <summary>
        /// Включен ли в расписание учет часового пояса.
        /// </summary>
        [DataMember(IsRequired = true)]
        public jalneLio.Common.Enums.TimeZoneSource TimeZoneSource { get; set; }
        
        /// <summary>
        /// Идентификатор фиксированной временной зоны. Фиксированные временные зоны имеют префикс Etc/GMT+{N} и Etc/GMT-{N}.
        /// </summary>
        [DataMember(IsRequired = true)]
        public string FixedTimeZoneId { get; set; }
    }

    #endregion

    #region CardsIssueRequestResult

    /// <summary>
    /// Заявка на выпуск карт.
    /// </summary>
    [DataContract]
    public class CardsIssueRequestResult
    {
        /// <summary>
        /// Id
        /// </summary>
        [DataMember(IsRequired = true)]
        public Guid Id { get; set; }

        /// <summary>
        /// Статус.
        /// </summary>
        [DataMember(IsRequired = true)]
        public CardsIssueRequestStatus Status { get; set; }

        /// <summary>
        /// Юридическое лицо, для которого выпускаются карты.
        /// </summary>
        [DataMember(IsRequired = true)]
        public LegalEntity LegalEntity { get; set; }

        /// <summary>
        /// Количество карт.
        /// </summary>
        [DataMember(IsRequired = true)]
        public long Quantity { get; set; }

        /// <summary>
        /// Начало диапазона карт. По умолчанию null - не установлен.
        /// </summary>
        [DataMember(IsRequired = true)]
        public long? RangeBegining { get; set; }

        /// <summary>
        /// Дата заказа.
        /// </summary>
        [DataMember(IsRequired = true)]
        public DateTime WhenRequested { get; set; }

        /// <summary>
        /// Дата, до которой нужны карты.
        /// </summary>
        [DataMember(IsRequired = true)]
        public DateTime ExpirationDate { get; set; }
    }

    #endregion

    #region ComboCategory

    /// <summary>
    /// Категория комбо-акции.
    /// </summary>
    [DataContract]
    public class ComboCategory
    {
        /// <summary>
        /// Guid категории.
        /// </summary>
        [DataMember(IsRequired = true)]
        public Guid Id { get; set; }

        /// <summary>
        /// Имя категории.
        /// </summary>
        [DataMember(IsRequired = true)]
        public string Name { get; set; }

        /// <summary>
        /// Признак того, что категория удалена.
        /// </summary>
        [DataMember(IsRequired = true)]
        public bool IsDeleted { get; set; }

        /// <inheritdoc />
        public override string ToString()
        {
            return $@"Id:{Id}, Name:{Name}";
        }
    }

    #endregion

    #region ComboSettings

    [DataContract]
    public class ComboSettings
    {
        public ComboSettings()
        {
            LackingGroupsToSuggest = null;
        }

        public ComboSettings(string name, ComboPriceModificationType priceType, decimal price,
            IEnumerable<ComboGroup> groups, int? lackingGroupsToSuggest, Guid? categoryId,
            bool includeModifiers)
        {
            Name = name;
            PriceModificationType = priceType;
            PriceModificationQuantity = price;
            LackingGroupsToSuggest = lackingGroupsToSuggest;
            IsShowTipDependsFromNotMainGroup = LackingGroupsToSuggest.HasValue;
            CategoryId = categoryId;
            IncludeModifiers = includeModifiers;

            Groups.Set(groups);

            if (Groups.Count == 0)
            {
                Groups.Add(new ComboGroup());
                Groups[0].Products.Add(new ComboProduct());
            }
        }

        /// <summary>
        /// Название комбо-акции.
        /// </summary>
        [DataMember(IsRequired = true)]
        public string Name { get; set; }

        /// <summary>
        /// Код категории.
        /// </summary>
        [DataMember(IsRequired = true)]
        public Guid? CategoryId { get; set; }

        /// <summary>
        /// Выводить первые (по порядку) LackingGroupsToSuggest групп как 'Основные'.
        /// </summary>
        [DataMember(IsRequired = true)]
        public int? LackingGroupsToSuggest { get; set; }

        /// <summary>
        /// Наценка.
        /// </summary>
        [DataMember(IsRequired = true)]
        public decimal PriceModificationQuantity { get; set; }

        /// <summary>
        /// Показывать ли подсказку в зависимости от неосновных групп.
        /// </summary>
        [DataMember(IsRequired = true)]
        public bool IsShowTipDependsFromNotMainGroup { get; set; }
        /// <summary>
        /// Включать модификаторы в поиск товаров
        /// при комбо-акции.
        /// </summary>
        [DataMember(IsRequired = true)]
        public bool IncludeModifiers { get; set; }
        /// <summary>
        /// Тип работы с ценой.
        /// </summary>
        [DataMember(IsRequired = false)]
        public ComboPriceModificationType PriceModificationType { get; set; }

        /// <summary>
        /// Список групп
        /// </summary>
        [DataMember(IsRequired = true)]
        public List<ComboGroup> Groups { get; } = new List<ComboGroup>();

		/// <inheritdoc />
		public override string ToString()
		{
			return "Name:" + Name;
		}

        [DataContract]
        public class ComboGroup
        {
            public ComboGroup()
            {
                Id = Guid.NewGuid();
                Name = Resources.ComboSettings_NewGroup;
            }

            public ComboGroup(Guid id, string name, bool isMainGroup, IEnumerable<ComboProduct> products)
            {
                Id = id != Guid.Empty ? id : Guid.NewGuid();
                Name = name;
                IsMainGroup = isMainGroup;
                Products.Set(products);
            }

            [DataMember(IsRequired = true)]
            public Guid Id { get; set; }

            [DataMember(IsRequired = true)]
            public string Name { get; set; }

            [DataMember(IsRequired = true)]
            public List<ComboProduct> Products { get; set; } = new List<ComboProduct>();

            [DataMember(IsRequired = true)]
            public bool IsMainGroup { get; set; }
        }

        [DataContract]
        public class ComboProduct
        {
            public ComboProduct()
            {
                Type = ComboProductType.Product;
            }

            [DataMember(IsRequired = true)]
            public ComboProductType Type { get; set; }

            [DataMember(IsRequired = true)]
            public string Mask { get; set; }

            [DataMember(IsRequired = true)]
            public string Size { get; set; }

            [DataMember(IsRequired = true)]
            public string SizeNames { get; set; }

            [DataMember(IsRequired = true)]
            public string ForbiddenModifiers { get; set; }

            [DataMember(IsRequired = true)]
            public decimal? PriceModificationAmount { get; set; }

            [DataMember(IsRequired = true)]
            public string ProductName { get; set; }

            [DataMember(IsRequired = true)]
            public string ForbiddenModifiersName { get; set; }

            public NomenclatureWarningType WarningType { get; set; }
        }

        [DataContract]
        public enum ComboPriceModificationType
        {
            [EnumMember] FixedPrice = 0,
            [EnumMember] FixedPositionPrice,
            [EnumMember] CheapestProductDiscountPercent,
            [EnumMember] MostExpensiveProductDiscountPercent,
            [EnumMember] DiscountPercent,
            [EnumMember] FixedCustomPositionPrice
        }

        [DataContract]
        public enum ComboProductType
        {
            [EnumMember] Category = 0,
            [EnumMember] Group,
            [EnumMember] Product,
            [EnumMember] ExceptCategory,
            [EnumMember] ExceptGroup,
            [EnumMember] ExceptProduct
        }
    }


    #endregion ComboSettings
}
