using System;
using Brarovo.Framework.Data;

namespace Brarovo.Data
{
    /// <summary>
    /// Выполнение запроса электронного журнала.
    /// </summary>
    [DataClass("QueryElectronicJournalContentTask")]
    public class QueryElectronicJournalContentTask : AgentTask
    {
        /// <summary>
        /// Печатать
        /// </summary>
        private bool print;

        /// <summary>
        /// Конструктор для SQL-NET
        /// </summary>
        protected QueryElectronicJournalContentTask()
        {
        }

        /// <summary>
        /// Конструктор класса QueryElectronicJournalContentTask
        /// </summary>
        /// <param name="success">Успешность выполнения задачи.</param>
        /// <param name="id">Идентификатор документа.</param>
        /// <param name="deviceId">Идентификатор устройства.</param>
        /// <param name="print">Печать документа</param>
        public QueryElectronicJournalContentTask(bool success, Guid? id, Guid? deviceId, bool print) :
            base(success, id, deviceId)
        {
            // Only the print flag is kept here; success, id and deviceId are passed on to
            // AgentTask.
            this.print = print;
        }

        /// <summary>
        /// Печатать
        /// </summary>
        public bool Print {
            // A task built by the SQL-Net constructor keeps the bool default of false, so it does
            // not print unless this is set.
            get { return print; }
            set { print = value; }
        }
    }
}
