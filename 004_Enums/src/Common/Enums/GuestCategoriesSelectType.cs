using System.Runtime.Serialization;

namespace jalneLio.Common.Enums;

/// <summary>
/// Тип выбора категорий гостя.
/// </summary>
[DataContract]
public enum GuestCategoriesSelectType
{
    /// <summary>
    /// Выбраны все категории
    /// </summary>
    [EnumMember]
    All = 1,

    /// <summary>
    /// Выбраны перечисленные категории
    /// </summary>
    [EnumMember]
    OnlySelected = 2,

    /// <summary>
    /// Выбраны все, кроме перечисленных категорий
    /// </summary>
    [EnumMember]
    AllExceptSelected = 3
}
