/*
 * Extends BaseImportResult with two required counters, guests included in the program and guests
 * whose balance was updated, and uses data-contract attributes only.
 */
using System.Runtime.Serialization;
using jalneLio.Service.Contracts.Front.Data.Guests;
using JetBrains.Annotations;
using ProtoBuf;

namespace jalneLio.Service.Contracts.Data.Guests
{
    [DataContract]
    public class ImportBalanceResult : BaseImportResult
    {
        [DataMember(IsRequired = true)]
        public int AmountOfGuestsIncludedInProgram { get; set; }
        
        [DataMember(IsRequired = true)]
        public int AmountOfGuestsWithUpdatedBalance { get; set; }
    }
}
