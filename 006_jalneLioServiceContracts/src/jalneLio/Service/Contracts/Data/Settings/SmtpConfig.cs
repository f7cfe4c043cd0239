/*
 * Holds SMTP connection and sender settings for outgoing email. The parameterless constructor only
 * defaults the port to 465. The full constructor assigns every field and fills a blank sender name
 * from the From address. ToString builds a one-line summary of the settings.
 */
using System.Runtime.Serialization;

namespace jalneLio.Service.Contracts.Data.Settings
{
    [DataContract]
    public class SmtpConfig
    {

        public SmtpConfig()
        {
            // DataContractSerializer skips constructors, so a deserialized instance whose message
            // lacks a port element has 0 here, not 465.
            SmtpPort = 465;
        }

        public SmtpConfig(bool isUsedBraratroSmtp, bool isEnabled, bool auth, string smtpHost, int smtpPort, string smtpUser,
            string smtpPassword, string from, string senderName, bool useSsl)
        {
            IsUsedBraratroSmtp = isUsedBraratroSmtp;
            IsEnabled = isEnabled;
            Auth = auth;
            SmtpHost = smtpHost;
            SmtpPort = smtpPort;
            SmtpUser = smtpUser;
            SmtpPassword = smtpPassword;
            From = from;
            // A null, empty or whitespace senderName falls back to from; for example, senderName "
            // " with from "X" gives SenderName "X".
            SenderName = string.IsNullOrWhiteSpace(senderName) ? from : senderName;
            UseSsl = useSsl;
        }

		[DataMember]
        public bool IsUsedBraratroSmtp { get; set; }

		[DataMember]
        public string SmtpHost { get; set; }

		[DataMember]
        public string SmtpPassword { get; set; }

		[DataMember]
        public int SmtpPort { get; set; }

		[DataMember]
        public string SmtpUser { get; set; }

		[DataMember]
        public string From { get; set; }

        [DataMember]
        public string SenderName { get; set; }

		[DataMember]
        public bool UseSsl { get; set; }

		[DataMember]
        public bool IsEnabled { get; set; }

		[DataMember]
        public bool Auth { get; set; }

        public override string ToString()
        {
            // The summary omits SmtpPassword.
            return $"Host: {SmtpHost}; Port: {SmtpPort}; Auth: {Auth}; User: {SmtpUser}; IsEnabled: {IsEnabled}; UseSsl: {UseSsl}; From: {From}; SenderName: {SenderName}";
        }
    }
}
