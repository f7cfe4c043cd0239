using System;
using System.Collections.Generic;
using JetBrains.Annotations;
using Brarovo.Framework.Data;

namespace Brarovo.Data
{
    /// <summary>
    /// Страницы электронного журнала
    /// </summary>
    [DataClass("QueryElectronicJournalContentResult")]
    public class QueryElectronicJournalContentResult : AgentOkDeviceResult
    {
        /// <summary>
        /// Документы
        /// </summary>
        [HasDefaultValue, NotNull]
        private readonly List<AgentDocument> documents = new List<AgentDocument>();
        
        
        /// <summary>
        /// Конструктор для SQL-NET
        /// </summary>
        protected QueryElectronicJournalContentResult()
        {
        }

        /// <summary>
        /// Конструктор класса <see cref="QueryElectronicJournalContentResult"/>
        /// </summary>
        /// <param name="agentId">Идентификатор агента</param>
        /// <param name="localTime">Локальное время</param>
        /// <param name="name">Имя задачи</param>
        /// <param name="taskId">Несохранённый идентификатор задачи, использованный как параметр.</param>
        /// <param name="success">Успешность задачи.</param>
        /// <param name="message">Пояснительное сообщение с описанием ошибки.</param>
        /// <param name="warnings">Признак предупреждений.</param>
        /// <param name="deviceId">Идентификатор устройства</param>
        public QueryElectronicJournalContentResult(Guid? agentId, long localTime, string name, Guid? taskId, bool success, string message, bool warnings, Guid? deviceId) :
            base(agentId, localTime, name, taskId, success, message, warnings, deviceId)
        {
        }

        /// <summary>
        /// Документы
        /// </summary>
        [NotNull]
        public List<AgentDocument> Documents => documents;
    }
}
