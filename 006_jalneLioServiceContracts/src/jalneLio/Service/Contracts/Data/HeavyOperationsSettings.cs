/*
 * A flat set of switches and a string, all serialized under their property names and all optional.
 * The class also implements IBlockedNotificationFlags, so any of that interface's members are met
 * by these public properties.
 */
using System.Runtime.Serialization;
using jalneLio.Common;

namespace jalneLio.Service.Contracts.Data
{
    [DataContract]
    public class HeavyOperationsSettings: IBlockedNotificationFlags
    {
        /// <summary>
        /// Plain DataMember without IsRequired: a missing flag deserializes as false instead of
        /// raising an error.
        /// </summary>
        [DataMember]
        public bool ExchangeGuests { get; set; }

        [DataMember]
        public bool ExchangeNomenclature { get; set; }

        [DataMember]
        public bool ShowGuests { get; set; }

        [DataMember]
        public bool ShowTransactions { get; set; }

        [DataMember]
        public bool ShowEvents { get; set; }

        [DataMember]
        public bool ShowReports { get; set; }

        [DataMember]
        public bool UploadReportsToExternalStorage { get; set; }

        /// <summary>
        /// A single string rather than a collection; how ids are separated inside it is settled by
        /// the code that writes and reads it.
        /// </summary>
        [DataMember]
        public string ExcludedOrganizationIds { get; set; }

        [DataMember]
        public bool ExchangeCities { get; set; }

        [DataMember]
        public bool BlockedPushNotificationsAll { get; set; }

        [DataMember]
        public bool BlockedSmsNotificationsAll { get; set; }

        [DataMember]
        public bool BlockedSmsNotificationsOther { get; set; }

        [DataMember]
        public bool BlockedSmsNotificationsApi { get; set; }

        [DataMember]
        public bool BlockedSmsNotificationsTransaction { get; set; }

        [DataMember]
        public bool BlockedSmsNotificationsSubscription { get; set; }

        [DataMember]
        public bool BlockedSmsNotificationsDelivery { get; set; }
    }
}
