/*
 * A guest category record that two serializers can read and write. The data contract serializer
 * uses the camel-case names given here. protobuf-net uses field numbers 1 to 7. Every member is
 * marked required in both.
 */
using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace jalneLio.Service.Contracts.Data
{
    [DataContract]
    [ProtoContract]
    public class GuestCategory
    {
        /// <summary>
        /// protobuf-net matches members by these field numbers, so renumbering one stops earlier
        /// serialized data from reading back into the same property.
        /// </summary>
        [DataMember(IsRequired = true, Name = "id")]
        [ProtoMember(1, IsRequired = true)]
        public Guid Id { get; set; }

        [DataMember(IsRequired = true, Name = "name")]
        [ProtoMember(2, IsRequired = true)]
        public string Name { get; set; }

        [DataMember(IsRequired = true, Name = "isActive")]
        [ProtoMember(3, IsRequired = true)]
        public bool IsActive { get; set; }

        [DataMember(IsRequired = true, Name = "isDefaultForNewGuests")]
        [ProtoMember(4, IsRequired = true)]
        public bool IsDefaultForNewGuests { get; set; }

        [DataMember(IsRequired = true, Name = "isDeleted")]
        [ProtoMember(5, IsRequired = true)]
        public bool IsDeleted { get; set; }

        [DataMember(IsRequired = true, Name = "source")]
        [ProtoMember(6, IsRequired = true)]
        public GuestCategorySource Source { get; set; }

        [DataMember(IsRequired = true, Name = "isRank")]
        [ProtoMember(7, IsRequired = true)]
        public bool IsRank { get; set; }

        /// <summary>
        /// Produces a one-line text for logs. IsDeleted and IsRank are left out, so two categories
        /// that differ only in those print the same.
        /// </summary>
        public override string ToString()
        {
            return string.Format("Id:{0}, Name:{1}, IsActive:{2}, IsDefaultForNewGuests:{3}, Source:{4}",
                Id, Name, IsActive, IsDefaultForNewGuests, Source);
        }
    }
}
