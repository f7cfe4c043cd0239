/*
 * Trace of one marketing campaign: its id, its name and the binding traces under it, serialized
 * under camel-case names. The constructor stores the bindings list reference it receives.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace jalneLio.Service.Contracts.Data.LoyaltyTrace
{
    [DataContract]
    public sealed class MarketingCampaignTrace
    {
        public MarketingCampaignTrace(Guid id, string name, IList<BindingTrace> bindings)
        {
            Id = id;
            Name = name;
            Bindings = bindings;
        }

        [DataMember(Name = "id")]
        public Guid Id { get; set; }

        [DataMember(Name = "name")]
        public string Name { get; set; }

        [DataMember(Name = "bindings")]
        public IList<BindingTrace> Bindings { get; set; }
    }
}
