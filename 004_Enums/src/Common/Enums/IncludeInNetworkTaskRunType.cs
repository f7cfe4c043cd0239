using System.Runtime.Serialization;

namespace jalneLio.Common.Enums;

/// <summary>
/// DoNotRun is 0, so an unset value skips the task. In that case the member docs say the company
/// stays in the source network on failure.
/// </summary>
[DataContract]
public enum IncludeInNetworkTaskRunType
{
    /// <summary>
    /// Не запускать задачу. В этом случае будет создана IncludeInNetworkTaskError и
    /// в случае неудачи компания останется в нетсети источнике.
    /// </summary>
    [EnumMember]
    DoNotRun = 0,

    /// <summary>
    /// Синхронное выполнение задачи. Компания будет удаляться только после успешного выполнения задачи.
    /// </summary>
    [EnumMember]
    RunSynchronously = 1,

    /// <summary>
    /// Асинхронное выполнение задачи. На момент запуска задачи, компания уже удалена.
    /// </summary>
    [EnumMember]
    RunAsynchronously = 2
}
