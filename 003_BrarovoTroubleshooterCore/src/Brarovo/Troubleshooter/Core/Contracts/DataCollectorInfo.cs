/*
 * Data contract holding the id and name of one data collector.
 */
using System.Runtime.Serialization;

namespace Brarovo.Troubleshooter.Core.Contracts
{
    [DataContract]
    public class DataCollectorInfo
    {
        [DataMember]
        public string Id { get; set; }

        [DataMember]
        public string Name { get; set; }
    }
}
