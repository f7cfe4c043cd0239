using System.Runtime.Serialization;

namespace jalneLio.Service.Contracts.Data.Push.State
{
    /// <summary>
    /// Информация о текущем списке событий в памяти
    /// </summary>
    [DataContract]
    public class PushInMemoryState
    {
        /// <summary>
        /// Название обработчика списка
        /// </summary>
        [DataMember(Name = "name", IsRequired = true)]
        public string Name { get; set; }
        /// <summary>
        /// Список событий
        /// </summary>
        [DataMember(Name = "details")]
        public PushQueueStateDetails[] Details { get; set; }
        /// <summary>
        /// Общее количество событий
        /// </summary>
        [DataMember(Name = "count", IsRequired = true)]
        public int Count { get; set; }
    }
}
