/*
 * Data contract for a group modifier and its optional list of child modifiers.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace jalneLio.Service.Contracts.Api.Data.Nomenclature
{
    /// <summary>
    /// The group carries the same id, amount limits and required flag as a child modifier, plus a
    /// flag about restrictions on the children.
    /// </summary>
    [DataContract]
    public class GroupModifierInfoDto
    {
        [DataMember]
        public bool? ChildModifiersHaveMinMaxRestrictions { get; set; }
        /// <summary>
        /// May be null when nothing was sent.
        /// </summary>
        [DataMember]
        public List<ChildModifierInfoDto> ChildModifiers { get; set; }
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
