/*
 * Two required sets of code strings, serialized as uniqueCodes and notUniqueCodes; as HashSets,
 * each holds a given code at most once.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace jalneLio.Service.Contracts.Data.ProductHierarchy
{
    [DataContract]
    public class ProductHierarchyCodesInfo
    {
        [DataMember(IsRequired = true, Name = "uniqueCodes")]
        public HashSet<string> UniqueCodes { get; set; }
        [DataMember(IsRequired = true, Name = "notUniqueCodes")]
        public HashSet<string> NotUniqueCodes { get; set; }
    }
}
