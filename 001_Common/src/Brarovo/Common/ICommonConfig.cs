namespace Brarovo.Common
{
    public interface ICommonConfig
    {
        bool CheckObjectInCacheForConverter { get; set; }

        /// <summary>
        /// Каталог инсталляции клиента.
        /// </summary>
        string HomePath { get; }

        bool KeepAliveHttpWebRequestFlag { get; set; }

        /// <summary>
        /// Read-only here, like HomePath and ServerUrl, while most other settings have setters.
        /// </summary>
        string MainRegKey { get; }

        bool NeedSubstituteSupplierPrice { get; set; }

        /// <summary>
        /// Plain int with no enforced range; this interface does not reject zero or negative
        /// values.
        /// </summary>
        int RepeatCallsServerCount { get; set; }

        /// <summary>
        /// Milliseconds, e.g. 2500 is 2.5 seconds; the type sets no lower bound.
        /// </summary>
        int RepeatCallsServerTimeoutInMs { get; set; }

        string ServerUrl { get; }

        string UiCultureName { get; set; }

        bool UseSupplierProducts { get; set; }

        bool UpdateCacheAfterReconnection { get; set; }

        /// <summary>
        ///     Параметр включает функциональность ежедневного сохранения кэша.
        ///     Работает, когда включен не только этот параметр, но и ключ в БД.
        ///     Опции запрашиваются с сервера из таблицы: braratro@general::Options, где value = 1 для группы
        ///     «braratro@braratroFront\General (Platform)»
        ///     Если этот параметр не установлен (то есть по умолчанию все false), это не влияет на работу скрипта
        ///     Если установлен, то скрипт перестаёт выполняться для операторов, у которых этот параметр в фронте не установлен в
        ///     true
        /// </summary>
        bool DailyCacheSaving { get; set; }

        /// <summary>
        /// Период для сохранения кэша в минутах. (не используется)
        /// </summary>
        int CacheSavingPeriod { get; set; }

        /// <summary>
        /// Время в минутах, которое дается на создание архива кэша в случае архивации кэша.
        /// (не используется)
        /// </summary>
        int CacheSavingMinutesTime { get; set; }

        /// <summary>
        ///     Параметр, описывающий возможна ли упаковка кэша перед отсылкой для фронта
        /// </summary>
        bool CanArchiveCache { get; set; }

        /// <summary>
        /// Reports the outcome as a bool instead of returning void.
        /// </summary>
        bool Save();
    }
}
