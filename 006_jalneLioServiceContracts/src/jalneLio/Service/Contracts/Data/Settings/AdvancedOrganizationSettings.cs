/*
 * Groups optional organization-level extras: SMTP configuration, counter recalculation settings
 * and a default push endpoint id. Any of them may be null.
 */
using System;
using System.Runtime.Serialization;

namespace jalneLio.Service.Contracts.Data.Settings
{
    [DataContract]
    public sealed class AdvancedOrganizationSettings
    {
        [DataMember(IsRequired = false)]
        public SmtpConfig SmtpConfig { get; set; }

        [DataMember(IsRequired = false)]
        public RecalculateCountersSettings RecalculateCounters { get; set; }

        [DataMember(IsRequired = false)]
        public Guid? DefaultPushEndpointId { get; set; }
    }
}
