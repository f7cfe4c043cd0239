using System;

namespace Brarovo.Common.Deployment.Update
{
    /// <summary>
    /// Исключение, возникающее при запуске инсталлятора обновления
    /// </summary>
    public sealed class UpdateLaunchingFailedException : Exception
    {
        /// <summary>
        /// Создает новый экземпляр класса <see cref="UpdateLaunchingFailedException"/>
        /// </summary>
        /// <param name="message">Сообщение</param>
        /// <param name="innerException">Внутреннее исключение</param>
        public UpdateLaunchingFailedException(string message, Exception innerException = null) : base(message, innerException) {}
    }
}
