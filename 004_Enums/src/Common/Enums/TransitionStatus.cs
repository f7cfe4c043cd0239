using System.Diagnostics.CodeAnalysis;

namespace jalneLio.Common.Enums;

/// <summary>
/// None is 0. TransitionStatusExtensions.ToName lists every member and throws on the rest, so a new
/// member must also be added there.
/// </summary>
[SuppressMessage("ReSharper", "InconsistentNaming")]
public enum TransitionStatus
{
    /// <summary>
    /// Ничего не идет.
    /// </summary>
    None = 0,

    /// <summary>
    /// Компания перемещается в другую нетсеть.
    /// </summary>
    MovingToNetwork = 1,

    /// <summary>
    /// Удаление организации в сети.
    /// </summary>
    Deleting = 2,

    /// <summary>
    /// Экспорт организации в сети.
    /// </summary>
    Exporting = 3,

    /// <summary>
    /// Импорт организации в сети.
    /// </summary>
    Importing = 4,

    /// <summary>
    /// Завершение экспорта организации из сети.
    /// </summary>
    Exported = 5,

    /// <summary>
    /// Завершение импорта организации в сеть.
    /// </summary>
    Imported = 6
}
