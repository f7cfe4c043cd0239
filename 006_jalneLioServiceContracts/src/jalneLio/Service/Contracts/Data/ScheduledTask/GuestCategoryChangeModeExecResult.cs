/*
 * Holds the processed creation date and login info id of a guest category change run. The wire
 * names are fixed by the attributes, so renaming the properties leaves the payload unchanged.
 */
using System;
using System.Runtime.Serialization;

namespace jalneLio.Service.Contracts.Data.ScheduledTask
{
    [DataContract]
    public class GuestCategoryChangeModeExecResult
    {
        [DataMember(Name = "processedCreationDate")]
        public DateTime ProcessedCreationDate { get; set; }

        [DataMember(Name = "processedSpecificLoginInfoId")]
        public Guid ProcessedSpecificLoginInfoId { get; set; }
    }
}
