/*
 * Result message holding one required token string, written as a data contract and as a protobuf
 * message with the token in field 1.
 */
using System.Runtime.Serialization;
using JetBrains.Annotations;
using ProtoBuf;

namespace jalneLio.Service.Contracts.Data.Guests {
    [DataContract]
    [ProtoContract]
    public class CreateGuestByRequestIdResult {
        /// <summary>
        /// Public parameterless constructor leaves GuestToken null until a serializer sets it.
        /// </summary>
        public CreateGuestByRequestIdResult() {
        }

        public CreateGuestByRequestIdResult([NotNull] string guestToken) {
            GuestToken = guestToken;
        }

        [DataMember(IsRequired = true)]
        [ProtoMember(1, IsRequired = true)]
        [NotNull]
        public string GuestToken { get; private set; }
    }
}
