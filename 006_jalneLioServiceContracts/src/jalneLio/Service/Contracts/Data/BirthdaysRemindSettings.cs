using System;
using System.Runtime.Serialization;
using jalneLio.Service.Contracts.Data.Accounts;

namespace jalneLio.Service.Contracts.Data
{
    /// <summary>
    ///     Содержит настройки поздравлений с днем рождения.
    /// </summary>
    [DataContract]
    public sealed class BirthdaysRemindSettings
    {
        /// <summary>
        ///     Id заведения.
        /// </summary>
        [DataMember(IsRequired = true)]
        public Guid OrganizationId { get; set; }

        /// <summary>
        ///     Признак того, что нужно рассылать уведомления.
        /// </summary>
        [DataMember(IsRequired = true)]
        public bool NotificationEmailsTurnedOn { get; set; }

        /// <summary>
        ///     Период рассыки уведомлений в секундах.
        /// </summary>
        [DataMember(IsRequired = true)]
        public int BirthdaysPeriod { get; set; }

        /// <summary>
        ///     Интервал в секундах, через который сна по-настоящему будет запущена, после срабатывания условия запуска.
        /// </summary>
        [DataMember(IsRequired = true)]
        public int BirthdaysRemindTimeSpan { get; set; }


        /// <summary>
        ///     Ответственный менеджер
        /// </summary>
        [DataMember(IsRequired = true)]
        public GuestBirthdaysNotificationsManager ResponsibleManager { get; set; }

        /// <summary>
        ///     Дата очередного запуска рассылки EMail.
        /// </summary>
        [DataMember(IsRequired = true)]
        public DateTime NextNotificationDate { get; set; }

        /// <summary>
        ///     Имя культуры (Language)
        /// </summary>
        [DataMember(IsRequired = true)]
        public string CultureName { get; set; }
    }
}
