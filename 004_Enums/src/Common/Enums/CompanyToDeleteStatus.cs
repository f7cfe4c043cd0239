using System.Runtime.Serialization;

namespace jalneLio.Common.Enums;

/// <summary>
/// Pending is 0, so a defaulted status reads as queued for deletion.
/// </summary>
[DataContract]
public enum CompanyToDeleteStatus
{
    /// <summary>
    /// В очереди на удаление
    /// </summary>
    [EnumMember]
    Pending = 0,

    /// <summary>
    /// Удаление запланировано
    /// </summary>
    [EnumMember]
    Scheduled = 1,

    /// <summary>
    /// Выполнено
    /// </summary>
    [EnumMember]
    Completed = 2,

    /// <summary>
    /// Отменено вручную
    /// </summary>
    [EnumMember]
    ManuallyCancelled = 3,

    /// <summary>
    /// Ошибка
    /// </summary>
    [EnumMember]
    Failed = 4,
}
