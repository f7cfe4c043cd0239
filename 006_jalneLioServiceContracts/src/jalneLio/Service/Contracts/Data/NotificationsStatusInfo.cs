/*
 * Two required flags that say whether SMS and push notifications are blocked.
 */
using System.Runtime.Serialization;

namespace jalneLio.Service.Contracts.Data
{
    [DataContract]
    public class NotificationsStatusInfo
    {
        [DataMember(IsRequired = true)]
        public bool SmsNotificationsBlocked { get; set; }

        [DataMember(IsRequired = true)]
        public bool PushNotificationsBlocked { get; set; }
    }
}
