using System.Runtime.Serialization;

namespace jalneLio.Common.Enums;

/// <summary>
/// Success is 0, so a defaulted code reads as success. Every other value names the reason
/// validation failed. New reasons take the next number, 6.
/// </summary>
[DataContract]
public enum RequestValidationStatusCode
{
    /// <summary>
    /// Проверка прошла успешно.
    /// </summary>
    [EnumMember]
    Success = 0,

    /// <summary>
    /// В базе не найдены какие-либо организации у компании.
    /// </summary>
    [EnumMember]
    OrganizationsNotFoundByCrmId = 1,

    /// <summary>
    /// В базе есть какие-либо организации, которые находятся в кластерной нетсети.
    /// </summary>
    [EnumMember]
    NonCloudOrganizationsFound = 2,

    /// <summary>
    /// Список CrmId для переноса не включает в себя те, которые уже есть в БД сервера источника.
    /// </summary>
    [EnumMember]
    IncompleteCrmIdsListForCompany = 3,

    /// <summary>
    /// В скрипте на удаление компании найдены какие-либо задачи.
    /// </summary>
    [EnumMember]
    ExistingCompanyToDeleteTasksFound = 4,

    /// <summary>
    /// Ошибка синхронизации лицензий.
    /// </summary>
    [EnumMember]
    LicensesSynchronizationFailure = 5
}
