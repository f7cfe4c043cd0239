/*
 * A rank setting with a name, a percent and a minimal sum. Only the rank id may be absent on the
 * wire.
 */
using System;
using System.Runtime.Serialization;

namespace jalneLio.Service.Contracts.Data
{
    [DataContract]
    public class GuestRankSetting
    {
        /// <summary>
        /// Optional, so a message without it leaves the default Guid in place rather than failing.
        /// </summary>
        [DataMember(Name = "rankId", IsRequired = false)]
        public Guid RankId { get; set; }

        [DataMember(Name = "rankName", IsRequired = true)]
        public string RankName { get; set; }

        [DataMember(Name = "percent", IsRequired = true)]
        public decimal Percent { get; set; }

        [DataMember(Name = "minimalSum", IsRequired = true)]
        public decimal MinimalSum { get; set; }
    }
}
