/*
 * Holds the serializable settings of a combo promotion: a name, an optional category, a price
 * modification mode with its amount, and an ordered list of groups whose product entries match
 * goods by type and mask. The parameterised constructor loads the given groups and, when none are
 * given, seeds one default group with one default product, so a combo built that way always has
 * something to edit; the parameterless constructor leaves Groups empty.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using jalneLio.Service.Contracts.Api.Data.Nomenclature;
using jalneLio.Service.Contracts.Properties;
using Brarovo.Framework.Common;

namespace jalneLio.Service.Contracts.Data
{
    #region ComboSettings

    [DataContract]
    public class ComboSettings
    {
        public ComboSettings()
        {
            // With no suggestion count, IsShowTipDependsFromNotMainGroup keeps its default of
            // false.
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
            // The tip flag follows whether a count was given: null gives false, and any value,
            // even 0, gives true.
            IsShowTipDependsFromNotMainGroup = LackingGroupsToSuggest.HasValue;
            CategoryId = categoryId;
            IncludeModifiers = includeModifiers;

            // Groups is get-only, so the incoming groups are loaded into the existing list instead
            // of being assigned.
            Groups.Set(groups);

            // Example: an empty groups argument leaves Count at 0, so Groups ends with one group,
            // with a fresh id and the localized default name, holding one Product-type entry whose
            // mask is null.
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
			// A null Name yields just "Name:".
			return "Name:" + Name;
		}

        [DataContract]
        public class ComboGroup
        {
            /// <summary>
            /// Each new group gets a fresh id and the localized default name, read through the
            /// resource culture; IsMainGroup stays false.
            /// </summary>
            public ComboGroup()
            {
                Id = Guid.NewGuid();
                Name = Resources.ComboSettings_NewGroup;
            }

            public ComboGroup(Guid id, string name, bool isMainGroup, IEnumerable<ComboProduct> products)
            {
                // Guid.Empty is replaced by a new id, so a caller can pass it to request a new
                // identity; any other id is kept as given.
                Id = id != Guid.Empty ? id : Guid.NewGuid();
                Name = name;
                IsMainGroup = isMainGroup;
                // Products already holds an empty list from its initializer, and the given
                // products are loaded into it.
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
                // Without this, Type would default to Category, the enum's 0 value.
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

            /// <summary>
            /// This property has no DataMember attribute, so it is left out when the contract is
            /// serialized.
            /// </summary>
            public NomenclatureWarningType WarningType { get; set; }
        }

        [DataContract]
        public enum ComboPriceModificationType
        {
            /// <summary>
            /// FixedPrice is 0 and the members after it take 1 through 5 in declaration order, so
            /// reordering them changes their numbers.
            /// </summary>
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
            /// <summary>
            /// The Except members take 3 to 5, following Category 0, Group 1 and Product 2.
            /// </summary>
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
