using System.Runtime.Serialization;

namespace jalneLio.Common.Enums;

/// <summary>
/// Numeric order is not declaration meaning. New is 0 and is the default. Reserved takes 3–4,
/// between CompletionAllowanceConfirmed (2) and FinalizationConfirmed (5).
/// </summary>
[DataContract]
public enum CompanyImportStatus
{
    /// <summary>
    /// Получен запрос на перенос данных
    /// </summary>
    [EnumMember]
    New = 0,

    /// <summary>
    /// Данные импортируются
    /// </summary>
    [EnumMember]
    Importing = 1,

    /// <summary>
    /// Пришло подтверждение разрешения на корректное завершение экспортирования в сеть.
    /// Перед этим все организации компании были перемещены в целевую нетвсеть.
    /// </summary>
    [EnumMember]
    CompletionAllowanceConfirmed = 2,

    /// <summary>
    /// Values 3 and 4 stay occupied and remain valid wire names. Do not reuse these numbers for new
    /// states.
    /// </summary>
    [EnumMember]
    Reserved = 3,

    [EnumMember]
    Reserved2 = 4,

    /// <summary>
    /// Данные импортированы
    /// </summary>
    [EnumMember]
    FinalizationConfirmed = 5,

    /// <summary>
    /// Завершено
    /// </summary>
    [EnumMember]
    Completed = 6,

    /// <summary>
    /// Произошла ошибка
    /// </summary>
    [EnumMember]
    Failed = 7,

    /// <summary>
    /// Оператор самостоятельно остановил операцию
    /// </summary>
    [EnumMember]
    ManuallyCancelled = 8,

    /// <summary>
    /// Операция была прервана, потому что какой-то из участвующих компонент упал или был перезапущен
    /// </summary>
    [EnumMember]
    Aborted = 9,
}
