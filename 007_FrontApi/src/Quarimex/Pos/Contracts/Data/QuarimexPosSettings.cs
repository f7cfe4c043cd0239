/*
 * Settings received through UpdateSettings: login and password, main server host, sync domain and
 * port with an HTTP sync switch, message queue connection fields, client protocol and timeout, and
 * locale. These are plain properties with no checks. MqPort and UseWcf are nullable, so they can
 * be left unset.
 */
using jalneLio.Common.Enums;

namespace Quarimex.Pos.Contracts.Data
{
    public class QuarimexPosSettings
    {
        public string Login { get; set; }
        public string Password { get; set; }
        public string MainServerHost { get; set; }
        public string BizDomainToSync { get; set; }
        public int BizPortToSync { get; set; }
        public bool IsHttpSyncPermitted { get; set; }
        public string MqProtocol { get; set; }
        public string MqHost { get; set; }
        public int? MqPort { get; set; }
        public string MqLogin { get; set; }
        public string MqPassword { get; set; }
        public ClientProtocol ClientProtocol { get; set; }
        public int ClientTimeoutInSeconds { get; set; }
        public string Locale { get; set; }
        public bool? UseWcf { get; set; }
    }
}
