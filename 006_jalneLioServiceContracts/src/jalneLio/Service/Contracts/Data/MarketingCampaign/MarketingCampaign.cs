using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using jalneLio.Service.Contracts.Data.Editors;
using jalneLio.Service.Contracts.Front.Data;

namespace jalneLio.Service.Contracts.Data.MarketingCampaign
{
    [DataContract]
    public class MarketingCampaign
    {
        [DataMember(IsRequired = true)]
        public Guid Id { get; set; }

        [DataMember(IsRequired = true)]
        public bool CanHoldMoney { get; set; }

        [DataMember(IsRequired = true)]
        public string Name { get; set; }

        [DataMember(IsRequired = true)]
        public bool IsActive { get; set; }

        [DataMember(IsRequired = true)]
        public bool IsActiveByDates { get; set; }

        [DataMember(IsRequired = true)]
        public string Description { get; set; }

        [DataMember(IsRequired = true)]
        public DateTime PeriodFrom { get; set; }

        [DataMember(IsRequired = true)]
        public DateTime? PeriodTo { get; set; }

        [DataMember(IsRequired = false)]
        public Guid? OriginNetworkId { get; set; }

        [DataMember(IsRequired = false)]
        public Guid? OriginOrganizationId { get; set; }

        [DataMember(IsRequired = false)]
        public string DescriptionForUsers { get; set; }

        [DataMember(IsRequired = false)]
        public string NameForUser { get; set; }

        [DataMember(IsRequired = false)]
        public string NameForUserText { get; set; }

        [DataMember(IsRequired = false)]
        public string NameForUserHtml { get; set; }

        [DataMember(IsRequired = false)]
        public string ImageUrl { get; set; }

        [DataMember(IsRequired = false)]
        public BraratroWebPromotionType BraratroWebPromotionType { get; set; }
    }

    [DataContract]
    public class MarketingCampaignAction
    {
        [DataMember(IsRequired = true)]
        public Guid Id { get; set; }

        [DataMember(IsRequired = true)]
        public Guid? BindingId { get; set; }

        [DataMember(IsRequired = true)]
        public string TypeName { get; set; }

        [DataMember(IsRequired = true)]
        public string Settings { get; set; }

        [DataMember(IsRequired = true)]
        public string Description { get; set; }

        [DataMember(IsRequired = false)]
        public string Name { get; set; }

        [DataMember(IsRequired = false)]
        public ActionConditionSection Section { get; set; }

        [DataMember(Name = "anyWarnings", IsRequired = false)]
        public bool AnyWarnings { get; set; }
    }

    [DataContract]
    public class MarketingCampaignActionCondition
    {
        [DataMember(IsRequired = true)]
        public Guid Id { get; set; }

        [DataMember(IsRequired = true)]
        public Guid? BindingId { get; set; }

        [DataMember(IsRequired = true)]
        public string TypeName { get; set; }

        [DataMember(IsRequired = true)]
        public string Settings { get; set; }

        [DataMember(IsRequired = true)]
        public string Description { get; set; }

        [DataMember(IsRequired = false)]
        public string Name { get; set; }
    }

    [DataContract]
    public class MarketingCampaignActionConditionBinding
    {
        /// <summary>Для сериализации</summary>
        private MarketingCampaignActionConditionBinding()
        {
        }

        public MarketingCampaignActionConditionBinding(Guid marketingCampaignId)
        {
            Id = Guid.NewGuid();
            MarketingCampaignId = marketingCampaignId;

            Actions = new List<MarketingCampaignAction>();
            Conditions = new List<MarketingCampaignActionCondition>();
        }

        [DataMember(IsRequired = false)]
        public Guid Id { get; set; }

        [DataMember(IsRequired = true)]
        public Guid MarketingCampaignId { get; set; }

        [DataMember(IsRequired = true)]
        public int Priority { get; set; }

        [DataMember(IsRequired = true)]
        public bool StopFurtherExecution { get; set; }

        [DataMember(IsRequired = true)]
        public List<MarketingCampaignAction> Actions { get; set; }

        [DataMember(IsRequired = true)]
        public List<MarketingCampaignActionCondition> Conditions { get; set; }

        [DataMember(IsRequired = false)]
        public ActionConditionSection Section { get; set; }
    }
    [DataContract]
    public class MarketingCampaignInfo
    {
        [DataMember(IsRequired = true)]
        public Guid Id { get; set; }

        [DataMember(IsRequired = true)]
        public bool IsActive { get; set; }

        [DataMember(IsRequired = true)]
        public bool IsActiveByDates { get; set; }

        [DataMember(IsRequired = true)]
        public DateTime PeriodFrom { get; set; }

        [DataMember(IsRequired = true)]
        public DateTime? PeriodTo { get; set; }

        [DataMember(IsRequired = true)]
        public Guid? OriginNetworkId { get; set; }

        [DataMember(IsRequired = true)]
        public Guid? OriginOrganizationId { get; set; }

        [DataMember(IsRequired = true)]
        public string DescriptionForUsers { get; set; }

        [DataMember(IsRequired = true)]
        public string NameForUserText { get; set; }

        [DataMember(IsRequired = true)]
        public string ImageUrl { get; set; }

        [DataMember(IsRequired = true)]
        public bool IsStored { get; set; }

        [DataMember(IsRequired = true)]
        public string ShortUrl { get; set; }
    }

    [DataContract]
    public class MarketingCampaignItemDescription
    {
        [DataMember(IsRequired = true)]
        public string Name { get; set; }

        [DataMember(IsRequired = true)]
        public string Description { get; set; }

        [DataMember(IsRequired = true)]
        public string TypeName { get; set; }
    }

    [DataContract]
    public sealed class MarketingCampaignSetting
    {
        public const string MaxLengthName = "MaxLength";

        public const string MaxRowsName = "MaxRows";

        public const string RowsName = "Rows";

        public const string ParentKeyName = "ParentKey";

        public const string ParentsKeysName = "ParentsKey";

        public const string ParentIsTrueMeansEnabledName = "ParentTrueMeansEnabled";

        public const string SourceFieldsKeysName = "SourceFieldsKeys";

        public const string ButtonActionTypeName = "ButtonActionType";

        public const string SecondButtonActionTypeName = "SecondButtonActionType";

        public const string SecondButtonKeyName = "SecondButtonKey";

        public const string SecondButtonTitleName = "SecondButtonTitle";

        [Obsolete("Constructor with direct passing of all parameters should be used instead.")]
        public MarketingCampaignSetting()
        {
        }

        public MarketingCampaignSetting(string name, EditorType type)
        {
            TypeName = type;
            Name = name;
        }

        public MarketingCampaignSetting(EditorType type, object value)
        {
            TypeName = type;
            Value = value;
        }

        public MarketingCampaignSetting(string name, EditorType type, object value, string key)
            : this(name, type)
        {
            Value = value;
            Key = key;
        }

        [DataMember(IsRequired = true)]
        public string Name { get; set; }

        [DataMember(IsRequired = true)]
        public EditorType TypeName { get; set; }

        [DataMember(IsRequired = true)]
        public object Value { get; set; }

        [DataMember(IsRequired = true)]
        public string Key { get; set; }

        [DataMember(IsRequired = false)]
        public string Description { get; set; }

        [DataMember(IsRequired = false)]
        public string MinValue { get; set; }

        [DataMember(IsRequired = false)]
        public string MaxValue { get; set; }

        [DataMember(IsRequired = false)]
        public bool Readonly { get; set; }

        [DataMember(IsRequired = false)]
        public Dictionary<string, string> AdditionalOptions { get; set; }
    }

    [DataContract]
    public sealed class MarketingCampaignSettingsInfoForUi
    {
        [DataMember(IsRequired = true)]
        public List<MarketingCampaignSetting> ActionSettings { get; set; }

        [DataMember(IsRequired = true)]
        public List<MarketingCampaignSetting> ConditionSettings { get; set; }

        [DataMember(IsRequired = true)]
        public Guid? WalletId { get; set; }

        [DataMember(IsRequired = true)]
        public bool IsExchangeRateEnabled { get; set; }
    }

    public class MarketingCampaignWithBindings
    {
        public MarketingCampaignWithBindings(MarketingCampaign marketingCampaign,
            List<MarketingCampaignActionConditionBinding> bindings)
        {
            this.MarketingCampaign = marketingCampaign;
            Bindings = bindings;
        }

        public MarketingCampaign MarketingCampaign { get; }

        public List<MarketingCampaignActionConditionBinding> Bindings { get; }
    }

    public class MarketingCampaignWithCno
    {
        public MarketingCampaignWithCno(MarketingCampaign marketingCampaign, CorporateNutritionOrganization corporateNutritionOrganization)
        {
            this.MarketingCampaign = marketingCampaign;
            this.CorporateNutritionOrganization = corporateNutritionOrganization;
        }

        public MarketingCampaign MarketingCampaign { get; }
        public CorporateNutritionOrganization CorporateNutritionOrganization { get; }
    }
}
