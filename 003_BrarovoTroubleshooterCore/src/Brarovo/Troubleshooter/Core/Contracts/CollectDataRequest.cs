/*
 * Data contract asking for data from a date range, limited to the listed data collector ids.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Brarovo.Troubleshooter.Core.Contracts
{
    [DataContract]
    public class CollectDataRequest
    {
        [DataMember]
        public DateTime FromDate { get; set; }

        [DataMember]
        public DateTime ToDate { get; set; }

        [DataMember]
        public List<string> DataCollectorsId { get; set; }
    }
}
