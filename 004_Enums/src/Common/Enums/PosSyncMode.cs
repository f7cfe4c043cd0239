using System.Runtime.Serialization;

namespace jalneLio.Common.Enums;

/// <summary>
/// Описывает политику синхронизации гостей с собственной базой
/// </summary>
[DataContract]
public enum PosSyncMode : byte
{
    /// <summary>
    /// Полная синхронизация
    /// </summary>
    [EnumMember]
    FullSync = 0,

    /// <summary>
    /// Синхронизация только посещавших гостей
    /// </summary>
    [EnumMember]
    SyncVisitedGuests = 1,

    /// <summary>
    /// Синхронизации нет
    /// </summary>
    [EnumMember]
    DoNotSync = 2,

    /// <summary>
    /// Односторонняя синхронизация. Данные из система программы лояльности отсылается в braratroFront, но не наоборот.
    /// </summary>
    [EnumMember]
    OnewaySync = 3,
}
