/*
 * Data-contract-only result listing matched guest ids with a count and elapsed-time text, all
 * optional.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace jalneLio.Service.Contracts.Data.Guests
{
    [DataContract(Name = "GuestsFromFileSearchResult")]
    public class GuestsFromFileSearchResult
    {
        [DataMember(IsRequired = false)]
        public List<Guid> GuestsIds { get; set; }

        [DataMember(IsRequired = false)]
        public int Count { get; set; }

        /// <summary>
        /// Elapsed time is sent as a string, not as a TimeSpan.
        /// </summary>
        [DataMember(IsRequired = false)]
        public string ElapsedTime { get; set; }
    }
}
