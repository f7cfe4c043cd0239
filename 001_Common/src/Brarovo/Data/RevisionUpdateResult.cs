using Brarovo.Framework.Data;

namespace Brarovo.Data
{
    /// <summary>
    /// SUCCESS is the zero value, so an unset field reads as SUCCESS.
    /// </summary>
    [DataClass("RevisionUpdateResult")]
    public enum RevisionUpdateResult
    {
        /// <summary>
        /// Данные успешно получены
        /// </summary>
        SUCCESS,
        /// <summary>
        /// Данных нету
        /// </summary>
        NO_NEW
    }
}
