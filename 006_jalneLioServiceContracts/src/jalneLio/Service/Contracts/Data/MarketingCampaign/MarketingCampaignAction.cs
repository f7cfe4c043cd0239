/*
 * Data contract for one action of a marketing campaign: its id, binding, type name, settings as a
 * string, description, and optional name, section and warning flag.
 */
using System;
using System.Runtime.Serialization;
using jalneLio.Service.Contracts.Front.Data;

namespace jalneLio.Service.Contracts.Data.MarketingCampaign
{
    [DataContract]
    public class MarketingCampaignAction
    {
        [DataMember(IsRequired = true)]
        public Guid Id { get; set; }

        /// <summary>
        /// Required yet nullable: the member must be present when deserializing, but it may carry
        /// null.
        /// </summary>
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

        /// <summary>
        /// This is the only member with an explicit camel-case name; the others are serialized
        /// under their property names.
        /// </summary>
        [DataMember(Name = "anyWarnings", IsRequired = false)]
        public bool AnyWarnings { get; set; }
    }
}
