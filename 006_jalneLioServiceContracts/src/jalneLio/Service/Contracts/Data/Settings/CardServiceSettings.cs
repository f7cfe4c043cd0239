/*
 * Bundles service-wide card settings: the web interface and external API URLs, virtual card and
 * reCAPTCHA settings, support emails, cloud and one-way sync flags, and the server's UTC offset.
 * Every member is required on the wire. The only constructor takes all of these values except the
 * offset, which it reads from the clock.
 */
using System;
using System.Runtime.Serialization;
using jalneLio.Common;

namespace jalneLio.Service.Contracts.Data.Settings
{
    [DataContract]
    public class CardServiceSettings
    {
        public CardServiceSettings(string daldeZaWebInterfaceUrl, bool virtualCardsAreEnabled, ReCaptchaSettings reCaptchaSettings, string jalneLioSupportEmails, 
            string externalWebApiUrl, bool isCloudInstance, bool isOnewaySyncMode)
        {
            DaldeZaWebInterfaceUrl = daldeZaWebInterfaceUrl;
            VirtualCardsAreEnabled = virtualCardsAreEnabled;
            ReCaptchaSettings = reCaptchaSettings;
            JalneLioSupportEmails = jalneLioSupportEmails;
            ExternalWebApiUrl = externalWebApiUrl;
            IsCloudInstance = isCloudInstance;
            IsOnewaySyncMode = isOnewaySyncMode;
            // Captures the offset of SystemTime.NowOffset at construction; for example, a server
            // at UTC+03:00 stores 03:00:00. The stored value is not refreshed if the object
            // outlives a daylight-saving change.
            Offset = SystemTime.NowOffset.Offset;
        }

        [DataMember(IsRequired = true)]
        public string DaldeZaWebInterfaceUrl { get; set; }

        [DataMember(IsRequired = true)]
        public bool VirtualCardsAreEnabled { get; set; }

        [DataMember(IsRequired = true)]
        public ReCaptchaSettings ReCaptchaSettings { get; set; }

        [DataMember(IsRequired = true)]
        public string JalneLioSupportEmails { get; set; }

        [DataMember(IsRequired = true)]
        public string ExternalWebApiUrl { get; set; }

        [DataMember(IsRequired = true)]
        public bool IsCloudInstance { get; set; }

        [DataMember(IsRequired = true)]
        public bool IsOnewaySyncMode { get; set; }

        [DataMember(IsRequired = true)]
        public TimeSpan Offset { get; set; }
    }
}
