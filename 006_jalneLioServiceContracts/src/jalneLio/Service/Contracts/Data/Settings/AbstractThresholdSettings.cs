/*
 * Base data contract for threshold-based settings. A subclass fixes the item type through the
 * generic parameter, which is constrained to AbstractThresholdSettingsItem. It carries the item
 * list, receipt footer texts, guest category selection and rank reset options. All members are
 * optional and no logic runs on them.
 */
using System;
using System.Runtime.Serialization;
using jalneLio.Common.Enums;

namespace jalneLio.Service.Contracts.Data.Settings
{
    [DataContract]
    public abstract class AbstractThresholdSettings<TItem> where TItem : AbstractThresholdSettingsItem
    {
        /// <summary>
        /// There is no initializer, so this is null on new instances and whenever the message omits
        /// it. Callers must check for null before iterating.
        /// </summary>
        [DataMember(IsRequired = false)]
        public System.Collections.Generic.IList<TItem> Items
        {
            get;
            set;
        }

        [DataMember(IsRequired = false)]
        public string FooterForUnknownUser
        {
            get;
            set;
        }

        [DataMember(IsRequired = false)]
        public string FooterForKnownUser
        {
            get;
            set;
        }

        [DataMember(IsRequired = false)]
        public string BillFooterForKnownUser
        {
            get;
            set;
        }

        [DataMember(IsRequired = false)]
        public string Name
        {
            get;
            set;
        }
        /// <summary>
        /// Non-nullable here, so an absent value reads as false.
        /// </summary>
        [DataMember(IsRequired = false)]
        public bool ForGuestsWithoutCategories
        {
            get;
            set;
        }
        [DataMember(IsRequired = false)]
        public GuestCategoriesSelectType GuestCategoriesSelectType
        {
            get;
            set;
        }
        [DataMember(IsRequired = false)]
        public Guid Id { get; set; }

        [DataMember(IsRequired = false)]
        public bool InformAboutRankResetBySms { get; set; }

        [DataMember(IsRequired = false)]
        public string RankResetMessage { get; set; }

        [DataMember(IsRequired = false)]
        public RankResetMethodType RankResetMethod { get; set; }
    }
}
