using System;

namespace Brarovo.Common.Deployment.Update
{
    /// <summary>
    /// Исключение, возникающее при повреждении данных обновления
    /// </summary>
    public sealed class UpdateBinariesCorruptedException : Exception
    {
        /// <summary>
        /// Создает новый экземпляр класса <see cref="UpdateBinariesCorruptedException"/>
        /// </summary>
        /// <param name="message">Сообщение</param>
        public UpdateBinariesCorruptedException(string message) : base(message) {}
    }
}
