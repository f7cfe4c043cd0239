/*
 * Result that carries the token string returned when a card is created, serializable by
 * DataContract and protobuf; the setter is private, so only the constructors fill it.
 */
using System.Runtime.Serialization;
using ProtoBuf;


namespace jalneLio.Service.Contracts.Data.Guests
{
    [DataContract]
    [ProtoContract]
    public class CreateGoogleCardResult
    {
        public CreateGoogleCardResult()
        {
        }

        public CreateGoogleCardResult(string javaScriptWebToken)
        {
            JavaScriptWebToken = javaScriptWebToken;
        }

        [DataMember(IsRequired = true)]
        [ProtoMember(1, IsRequired = true)]
        public string JavaScriptWebToken { get; private set; }
    }
}
