using System;

namespace jalneLio.Common.Hibernate.Exceptions
{
    public class DataAccessException : Exception
    {
        public DataAccessException(string message, string endUserMessage)
            : base(message)
        {
            EndUserMessage = endUserMessage;
        }

        /// <summary>Сообщение для показа на фронте (может быть null).</summary>
        public string EndUserMessage { get; }
    }
}
