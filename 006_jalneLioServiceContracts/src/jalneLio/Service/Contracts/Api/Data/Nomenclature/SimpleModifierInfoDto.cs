/*
 * Data contract for a simple modifier: its id, its amount limits, an optional default amount and
 * an optional required flag.
 */
using System;
using System.Runtime.Serialization;

namespace jalneLio.Service.Contracts.Api.Data.Nomenclature
{
    [DataContract]
    public class SimpleModifierInfoDto
    {
        [DataMember]
        public int? DefaultAmount { get; set; }
        [DataMember]
        public Guid ModifierId { get; set; }
        [DataMember]
        public int MinAmount { get; set; }
        [DataMember]
        public int MaxAmount { get; set; }
        [DataMember]
        public bool? Required { get; set; }
    }
}
