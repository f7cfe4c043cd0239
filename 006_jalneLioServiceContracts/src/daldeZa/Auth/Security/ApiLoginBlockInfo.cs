namespace daldeZa.Auth.Security
{
    /// <summary>
    /// Информация о блокировке юзера, возвращаемая на запрос api login/ и cm/api/session (в теле ответа)
    /// </summary>
    public class ApiLoginBlockInfo
    {
        public ApiLoginBlockInfo(bool isBlocked, string blockReason)
        {
            IsBlocked = isBlocked;
            BlockReason = blockReason;
        }

        /// <summary>
        /// Leaves BlockReason null, so readers of the reason must handle null when none is given.
        /// </summary>
        public ApiLoginBlockInfo(bool isBlocked) : this(isBlocked, null)
        {
        }

        public bool IsBlocked { get; }
        public string BlockReason { get; }
    }
}
