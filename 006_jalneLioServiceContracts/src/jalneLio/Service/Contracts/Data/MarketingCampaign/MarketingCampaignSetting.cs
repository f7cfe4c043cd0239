/*
 * One editable setting of a campaign action or condition: its name, editor type, value, key, and
 * optional description, limits, read-only flag and extra options. The string constants name keys
 * that callers can use; no member of this class reads them.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using jalneLio.Service.Contracts.Data.Editors;

namespace jalneLio.Service.Contracts.Data.MarketingCampaign
{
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

        /// <summary>
        /// Obsolete so that direct calls warn; it leaves every member at its default.
        /// </summary>
        [Obsolete("Constructor with direct passing of all parameters should be used instead.")]
        public MarketingCampaignSetting()
        {
        }

        public MarketingCampaignSetting(string name, EditorType type)
        {
            TypeName = type;
            Name = name;
        }

        /// <summary>
        /// Builds a setting from a type and a value only; Name and Key stay null.
        /// </summary>
        public MarketingCampaignSetting(EditorType type, object value)
        {
            TypeName = type;
            Value = value;
        }

        /// <summary>
        /// Chains to the name-and-type constructor, then adds the value and key.
        /// </summary>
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

        /// <summary>
        /// Holds any object; nothing here ties its runtime type to TypeName.
        /// </summary>
        [DataMember(IsRequired = true)]
        public object Value { get; set; }

        [DataMember(IsRequired = true)]
        public string Key { get; set; }

        [DataMember(IsRequired = false)]
        public string Description { get; set; }

        /// <summary>
        /// MinValue and MaxValue are stored as strings whatever the TypeName.
        /// </summary>
        [DataMember(IsRequired = false)]
        public string MinValue { get; set; }

        [DataMember(IsRequired = false)]
        public string MaxValue { get; set; }

        [DataMember(IsRequired = false)]
        public bool Readonly { get; set; }

        /// <summary>
        /// No constructor creates this dictionary, so it is null until it is set.
        /// </summary>
        [DataMember(IsRequired = false)]
        public Dictionary<string, string> AdditionalOptions { get; set; }
    }
}
