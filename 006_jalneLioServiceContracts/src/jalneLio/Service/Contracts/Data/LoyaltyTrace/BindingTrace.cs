using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace jalneLio.Service.Contracts.Data.LoyaltyTrace
{
    [DataContract]
    public sealed class ActionTrace
    {
        public ActionTrace(Guid id, string shortTypeName)
        {
            Id = id;
            ShortTypeName = shortTypeName;
        }

        [DataMember(Name = "shortTypeName")]
        public string ShortTypeName { get; set; }

        [DataMember(Name = "id")]
        public Guid Id { get; set; }
    }

    [DataContract]
    public sealed class BindingTrace
    {
        public BindingTrace(Guid id, bool stopFurtherExecution, IList<ActionTrace> actions,
            IList<ConditionTrace> conditions, bool isSatisfied, string resultsDescription)
        {
            Id = id;
            StopFurtherExecution = stopFurtherExecution;
            Actions = actions;
            Conditions = conditions;
            IsSatisfied = isSatisfied;
            ResultsDescription = resultsDescription;
        }

        [DataMember(Name = "id")]
        public Guid Id { get; set; }

        [DataMember(Name = "actions")]
        public IList<ActionTrace> Actions { get; set; }

        [DataMember(Name = "conditions")]
        public IList<ConditionTrace> Conditions { get; set; }

        [DataMember(Name = "isSatisfied")]
        public bool IsSatisfied { get; set; }

        [DataMember(Name = "stopFurtherExecution")]
        public bool StopFurtherExecution { get; set; }

        [DataMember(Name = "resultsDescription")]
        public string ResultsDescription { get; set; }
    }

    [DataContract]
    public sealed class ConditionTrace
    {
        public ConditionTrace(Guid id, string shortTypeName)
        {
            Id = id;
            ShortTypeName = shortTypeName;
        }

        [DataMember(Name = "shortTypeName")]
        public string ShortTypeName { get; set; }

        [DataMember(Name = "id")]
        public Guid Id { get; set; }
    }

    [DataContract]
    public sealed class LoyaltyTraceCalculation
    {
        public LoyaltyTraceCalculation()
        {
            Programs = new List<ProgramTrace>();
        }

        public LoyaltyTraceCalculation(IList<ProgramTrace> programs)
        {
            Programs = programs;
        }

        [DataMember(Name = "programs")]
        public IList<ProgramTrace> Programs { get; set; }
    }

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

    [DataContract]
    public sealed class ProgramTrace
    {
        public ProgramTrace(string name, IList<MarketingCampaignTrace> marketingCampaignTraces)
        {
            Name = name;
            MarketingCampaigns = marketingCampaignTraces;
        }

        [DataMember(Name = "name")]
        public string Name { get; set; }

        [DataMember(Name = "marketingCampaigns")]
        public IList<MarketingCampaignTrace> MarketingCampaigns { get; set; }
    }
}
