using System;
using System.Runtime.Serialization;

namespace jalneLio.Common.Enums;

/// <summary>
/// GeneralExport is 0, so an unset request type reads as a general export.
/// </summary>
[Serializable]
[DataContract]
public enum CompanyExportRequestType
{
    /// <summary>
    /// Запрос экспорта данных
    /// </summary>
    [EnumMember]
    GeneralExport = 0,

    /// <summary>
    /// Запрос на экспорт первоначальных данных
    /// </summary>
    [EnumMember]
    InitialExport = 1,

    /// <summary>
    /// Запрос состояния импорта данных
    /// </summary>
    [EnumMember]
    ImportStatusRequest = 2,

    /// <summary>
    /// Результат импорта данных
    /// </summary>
    [EnumMember]
    DataImportResult = 3,

    /// <summary>
    /// Финализация экспорта
    /// </summary>
    [EnumMember]
    ExportFinalization = 4,

    /// <summary>
    /// Разрешение на корректное завершение экспортирования в сеть
    /// Отправляется только после сообщения о завершении импорта и подтверждения почтового терминала
    /// </summary>
    [EnumMember]
    AllowanceToComplete = 5,

    /// <summary>
    /// Values 6 and 7 are kept as named wire values. Renaming them changes what peers receive.
    /// </summary>
    [EnumMember]
    Reserved = 6,

    [EnumMember]
    Reserved2 = 7,
}
