/*
 * Data contract for one product component: its id and name, whether it is installed, and the data
 * collectors it offers.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Brarovo.Troubleshooter.Core.Contracts
{
    [DataContract]
    public class ComponentInfo
    {
        [DataMember]
        public string Id { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public bool IsInstalled { get; set; }

        [DataMember]
        public List<DataCollectorInfo> DataCollectors { get; set; } = new List<DataCollectorInfo>();
    }
}
