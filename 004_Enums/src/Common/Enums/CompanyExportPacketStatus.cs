using System;
using System.Runtime.Serialization;

namespace jalneLio.Common.Enums;

/// <summary>
/// Sent is 0, so a defaulted status reads as Sent. DataContractSerializer uses the names from
/// EnumMember, not the numbers.
/// </summary>
[Serializable]
[DataContract]
public enum CompanyExportPacketStatus
{
    /// <summary>
    /// Отправлен посыльному
    /// </summary>
    [EnumMember]
    Sent = 0,

    /// <summary>
    /// Не был получен командой получения статуса
    /// </summary>
    [EnumMember]
    NotReceived = 1,

    /// <summary>
    /// Данные получены, можно начинать импорт
    /// </summary>
    [EnumMember]
    Received = 2,

    /// <summary>
    /// Ошибка при попытке отправки
    /// </summary>
    [EnumMember]
    SendFailed = 3,

    /// <summary>
    /// Данные импортированы на удаленной стороне
    /// </summary>
    [EnumMember]
    Imported = 4,

    /// <summary>
    /// Ошибка при импорте данных на удаленной стороне
    /// </summary>
    [EnumMember]
    ImportFailed = 5,

    /// <summary>
    /// Статус запрошен получателем
    /// </summary>
    [EnumMember]
    StatusRequested = 6,

    /// <summary>
    /// Подтверждение финализации (применяется только для пакетов типа <see cref="CompanyExportRequestType.ExportFinalization"/>)
    /// </summary>
    [EnumMember]
    FinalizationConfirmed = 7,

    /// <summary>
    /// Подтверждение завершения экспорта разрешения, отправленного ранее (применяется только для пакетов типа <see cref="CompanyExportRequestType.ExportFinalization"/>)
    /// </summary>
    [EnumMember]
    AllowanceConfirmed = 8,

    /// <summary>
    /// Values 9 and 10 stay named so that they can still be sent and read. Their wire names are
    /// Reserved and Reserved2, so renaming them breaks peers.
    /// </summary>
    [EnumMember]
    Reserved = 9,

    [EnumMember]
    Reserved2 = 10,
}
