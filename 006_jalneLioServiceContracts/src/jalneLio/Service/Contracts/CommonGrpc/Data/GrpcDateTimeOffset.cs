/*
 * Carries a DateTimeOffset as clock-time ticks plus its offset in whole minutes.
 */
using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace jalneLio.Service.Contracts.CommonGrpc.Data
{
    [DataContract]
    [ProtoContract]
    public class GrpcDateTimeOffset
    {
        [DataMember(IsRequired = true)]
        [ProtoMember(1, IsRequired = true)]
        public long Ticks { get; set; }

        [DataMember(IsRequired = true)]
        [ProtoMember(2, IsRequired = true)]
        public int OffsetMinutes { get; set; }

        /// <summary>
        /// The cast keeps only whole minutes: an offset of +05:30 becomes 330.
        /// </summary>
        public static explicit operator GrpcDateTimeOffset(DateTimeOffset value)
        {
            return new GrpcDateTimeOffset { Ticks = value.Ticks, OffsetMinutes = (int)value.Offset.TotalMinutes };
        }
    }
}
