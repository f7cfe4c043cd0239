/*
 * Data contract pairing the computer's name with its component list, which starts empty when built
 * in code.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Brarovo.Troubleshooter.Core.Contracts
{
    [DataContract]
    public class ComputerInfo
    {
        [DataMember]
        public string ComputerName { get; set; }

        [DataMember]
        public List<ComponentInfo> Components { get; set; } = new List<ComponentInfo>();
    }
}
