/*
 * Pairs a program id with a guest category id under camel-case wire names; deserialization fails
 * if either is missing.
 */
using System;
using System.Runtime.Serialization;

namespace jalneLio.Service.Contracts.Data
{
    [DataContract]
    public class GuestCategoryProgramLink
    {
        [DataMember(IsRequired = true, Name = "programId")]
        public Guid ProgramId { get; set; }
        [DataMember(IsRequired = true, Name = "guestCategoryId")]
        public Guid GuestCategoryId { get; set; }
    }
}
