/*
 * Carries a DateTime over protobuf and data contracts as raw ticks plus its Kind, both required
 * members.
 */
using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace jalneLio.Service.Contracts.CommonGrpc.Data
{
    [DataContract]
    [ProtoContract]
    public class GrpcDateTime
    {
        [DataMember(IsRequired = true)]
        [ProtoMember(1, IsRequired = true)]
        public long Ticks { get; set; }

        [DataMember(IsRequired = true)]
        [ProtoMember(2, IsRequired = true)]
        public DateTimeKind Kind { get; set; }

        public DateTime ToDateTime()
        {
            return new DateTime(Ticks, Kind);
        }

        /// <summary>
        /// A null DateTime? becomes null; otherwise ToDateTime later rebuilds the same ticks and
        /// Kind.
        /// </summary>
        public static implicit operator GrpcDateTime(DateTime? value)
        {
            return value.HasValue ? new GrpcDateTime { Ticks = value.Value.Ticks, Kind = value.Value.Kind } : null;
        }
    }
}
