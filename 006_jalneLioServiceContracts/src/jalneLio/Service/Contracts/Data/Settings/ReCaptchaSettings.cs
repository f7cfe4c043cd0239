/*
 * Carries the reCAPTCHA on/off state and key pair, which the constructor sets once. All three
 * members are required on the wire, and the private key is a data member, so it is serialized
 * along with the rest.
 */
using System.Runtime.Serialization;

namespace jalneLio.Service.Contracts.Data.Settings
{
    [DataContract]
    public class ReCaptchaSettings
    {
        public ReCaptchaSettings(bool isEnabled, string publicKey, string privateKey)
        {
            IsEnabled = isEnabled;
            PublicKey = publicKey;
            PrivateKey = privateKey;
        }

        [DataMember(IsRequired = true)]
        public bool IsEnabled { get; private set; }

        [DataMember(IsRequired = true)]
        public string PublicKey { get; private set; }

        [DataMember(IsRequired = true)]
        public string PrivateKey { get; private set; }
    }
}
