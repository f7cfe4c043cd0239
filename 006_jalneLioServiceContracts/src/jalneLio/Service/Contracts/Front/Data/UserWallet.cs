/*
 * Empty data contract for a user wallet, also marked for protobuf.
 */
using System.Runtime.Serialization;
using ProtoBuf;

namespace jalneLio.Service.Contracts.Front.Data
{
    [DataContract]
    [ProtoContract]
    public class UserWallet
    {
    }
}
