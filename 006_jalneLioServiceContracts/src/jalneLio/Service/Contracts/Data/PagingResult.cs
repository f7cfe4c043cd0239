/*
 * One page of elements with the total count, the current page number and the page size, so callers
 * can compute how many pages exist.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace jalneLio.Service.Contracts.Data
{
    [DataContract]
    public class PagingResult<T>
    {
        [DataMember]
        public IEnumerable<T> Elements { get; set; }

        [DataMember]
        public int TotalCount { get; set; }

        [DataMember]
        public int CurrentPage { get; set; }

        [DataMember]
        public int PageSize { get; set; }
    }
}
