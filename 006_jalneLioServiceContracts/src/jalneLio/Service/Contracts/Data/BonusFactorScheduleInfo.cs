using System;
using System.Runtime.Serialization;

namespace jalneLio.Service.Contracts.Data
{
    #region BonusFactorSchedule

    /// <summary>
    /// Контракт для расписания вычисления фактора начисления бонусов, применяемых к гостям.
    /// </summary>
    [DataContract]
    public sealed class BonusFactorScheduleInfo
    {
        /// <summary>
        /// Id.
        /// </summary>
        [DataMember(IsRequired = true)]
        public Guid Id { get; set; }

        /// <summary>
        /// Время, с которого применяется модификатор.
        /// </summary>
        [DataMember(IsRequired = true)]
        public TimeSpan TimeFrom { get; set; }

        /// <summary>
        /// Время, до которого применяется модификатор.
        /// </summary>
        [DataMember(IsRequired = true)]
        public TimeSpan TimeTo { get; set; }

        /// <summary>
        /// Включен ли в расписание Понедельник.
        /// </summary>
        [DataMember(IsRequired = true)]
        public bool Monday { get; set; }

        /// <summary>
        /// Включен ли в расписание Вторник.
        /// </summary>
        [DataMember(IsRequired = true)]
        public bool Tuesday { get; set; }

        /// <summary>
        /// Включена ли в расписание Среда.
        /// </summary>
        [DataMember(IsRequired = true)]
        public bool Wednesday { get; set; }

        /// <summary>
        /// Включен ли в расписание Четверг.
        /// </summary>
        [DataMember(IsRequired = true)]
        public bool Thursday { get; set; }

        /// <summary>
        /// Включена ли в расписание Пятница.
        /// </summary>
        [DataMember(IsRequired = true)]
        public bool Friday { get; set; }

        /// <summary>
        /// Включена ли в расписание Суббота.
        /// </summary>
        [DataMember(IsRequired = true)]
        public bool Saturday { get; set; }

        /// <summary>
        /// Включено ли в расписание Воскресенье.
        /// </summary>
        [DataMember(IsRequired = true)]
        public bool Sunday { get; set; }

        /// <summary>
        /// Включено ли в расписание применение модификатора для условия открытия заказа.
        /// </summary>
        [DataMember(IsRequired = true)]
        public bool ApplyOnCreateOrder { get; set; }

        /// <summary>
        /// Включено ли в расписание применение модификатора для условия закрытия заказа.
        /// </summary>
        [DataMember(IsRequired = true)]
        public bool ApplyOnCloseOrder { get; set; }

        /// <summary>
        /// Включено ли в расписание применение модификатора для условия печати позиции заказа.
        /// </summary>
        [DataMember(IsRequired = true)]
        public bool ApplyOnOrderItemPrintTime { get; set; }
        
        /// <summary>
        /// Включен ли в расписание учет часового пояса.
        /// </summary>
        [DataMember(IsRequired = true)]
        public jalneLio.Common.Enums.TimeZoneSource TimeZoneSource { get; set; }
        
        /// <summary>
        /// Идентификатор фиксированной временной зоны. Фиксированные временные зоны имеют префикс Etc/GMT+{N} и Etc/GMT-{N}.
        /// </summary>
        [DataMember(IsRequired = true)]
        public string FixedTimeZoneId { get; set; }
    }

    #endregion
}
