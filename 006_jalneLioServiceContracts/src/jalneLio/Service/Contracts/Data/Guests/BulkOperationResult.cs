/*
 * Counts of a bulk guest operation, serialized with camel-case DataContract names and protobuf
 * tags 1 to 3.
 */
using System.Runtime.Serialization;
using ProtoBuf;


namespace jalneLio.Service.Contracts.Data.Guests
{
    [DataContract]
    [ProtoContract]
    public class BulkOperationResult
    {
        [DataMember(IsRequired = true, Name = "total")]
        [ProtoMember(1, IsRequired = true)]
        public int Total { get; set; }

        [DataMember(IsRequired = true, Name = "succeeded")]
        [ProtoMember(2, IsRequired = true)]
        public int Succeeded { get; set; }

        [DataMember(IsRequired = true, Name = "failed")]
        [ProtoMember(3, IsRequired = true)]
        public int Failed { get; set; }

        /// <summary>
        /// Result where every item failed: Fail(5) gives Total 5, Succeeded 0, Failed 5.
        /// </summary>
        public static BulkOperationResult Fail(int count)
        {
            return new BulkOperationResult { Total = count, Failed = count };
        }

        /// <summary>
        /// Result where every item succeeded: Success(3) gives Total 3, Succeeded 3, Failed 0;
        /// mixed outcomes have to be built with the setters.
        /// </summary>
        public static BulkOperationResult Success(int count)
        {
            return new BulkOperationResult { Total = count, Succeeded = count };
        }
    }
}
