/*
 * Carries two track strings, Track and Track2, each with optional name and number values held at
 * two scopes, organization and network; the members suffixed 2 sit beside Track2.
 */
using System.Runtime.Serialization;

namespace jalneLio.Service.Contracts.Data
{
    [DataContract]
    public class AnonymousGuestTrackConflict
    {
        [DataMember(IsRequired = false)]
        public string NameInOrganization { get; set; }
        
        [DataMember(IsRequired = false)]
        public string NameInNetwork { get; set; }
        
        [DataMember(IsRequired = false)]
        public string Name2InOrganization { get; set; }
        
        [DataMember(IsRequired = false)]
        public string Name2InNetwork { get; set; }
        
        [DataMember(IsRequired = false)]
        public string NumberInNetwork { get; set; }

        [DataMember(IsRequired = false)]
        public string NumberInOrganization { get; set; }

        /// <summary>
        /// Track and Track2 are the only members marked IsRequired = true, so a serialized payload
        /// missing either one fails to deserialize, while every name and number may be absent.
        /// </summary>
        [DataMember(IsRequired = true)]
        public string Track { get; set; }
        
        [DataMember(IsRequired = false)]
        public string Number2InNetwork { get; set; }
        
        [DataMember(IsRequired = false)]
        public string Number2InOrganization { get; set; }
        
        [DataMember(IsRequired = true)]
        public string Track2 { get; set; }
    }
}
