using System.Runtime.Serialization;

namespace jalneLio.Service.Contracts.Data.Push.State
{
    /// <summary>
    /// Информация о текущем списке событий в базе данных
    /// </summary>
    [DataContract]
    public class PushDbStateState
    {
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
