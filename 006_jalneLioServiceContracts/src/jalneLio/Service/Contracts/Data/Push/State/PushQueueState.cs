namespace jalneLio.Service.Contracts.Data.Push.State
{
    /// <summary>
    /// Информация о текущем списке событий
    /// </summary>
    public class PushQueueState
    {
        /// <summary>
        /// Список событий запросов к сервису рассылки в памяти
        /// </summary>
        public PushInMemoryState InMemoryBatchRequests { get; set; }
        
        /// <summary>
        /// Список событий запросов к сервису рассылки в памяти
        /// </summary>
        public PushInMemoryState InMemorySingleRequests { get; set; }
        
        /// <summary>
        /// Список событий запросов к сервису рассылки в БД
        /// </summary>
        public PushDbStateState DbRequests { get; set; }
    }
}
