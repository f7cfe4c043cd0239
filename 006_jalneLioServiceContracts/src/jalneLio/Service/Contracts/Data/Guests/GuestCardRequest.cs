/*
 * Request carrying a whole GuestCardInfo for a login entry, plus the acting user name at protobuf
 * field 99.
 */
using System;
using System.Runtime.Serialization;
using JetBrains.Annotations;
using ProtoBuf;

namespace jalneLio.Service.Contracts.Data.Guests
{
    [DataContract]
    [ProtoContract]
    [PublicAPI]
    public sealed class GuestCardRequest
    {
        private GuestCardRequest()
        {
        }

        public GuestCardRequest(Guid loginEntryId, GuestCardInfo cardInfo, [NotNull] string userName)
        {
            LoginEntryId = loginEntryId;
            // The card object is kept by reference without a null check, though the field is
            // required on the wire.
            CardInfo = cardInfo;
            UserName = userName;
        }

        [DataMember(IsRequired = true)]
        [ProtoMember(1, IsRequired = true)]
        public Guid LoginEntryId { get; private set; }

        [DataMember(IsRequired = true)]
        [ProtoMember(2, IsRequired = true)]
        public GuestCardInfo CardInfo { get; private set; }

        [DataMember(IsRequired = true)]
        [ProtoMember(99, IsRequired = true)]
        [NotNull]
        public string UserName { get; private set; }
    }
}
