/*
 * Abstract base that stores a database change's nullable server instance identifier and its
 * integer revision number. Subclasses set both through the protected constructor, or callers set
 * them later through the public setters, which store values exactly as given.
 */
using System;
using Brarovo.Framework.Attributes.JetBrains;
using Brarovo.Framework.Data;

namespace Brarovo.Data
{
    /// <summary>Класс, описывающий изменения в БД</summary>
    [DataClass("DataUpdate")]
    public abstract class DataUpdate
    {
        /// <summary>
        /// Stays null unless a value is supplied; the parameterless constructor leaves it null and
        /// the revision at zero.
        /// </summary>
        private Guid? serverInstanceId;
        private int revision;

        /// <summary>Конструктор</summary>
        protected DataUpdate()
        {
        }

        /// <summary>Конструктор</summary>
        protected DataUpdate(Guid? serverInstanceId, int revision)
        {
            this.serverInstanceId = serverInstanceId;
            this.revision = revision;
        }

        /// <summary> ID серверной версии</summary>
        [UsedImplicitly]
        public Guid? ServerInstanceId
        {
            get
            {
                return this.serverInstanceId;
            }
            set
            {
                this.serverInstanceId = value;
            }
        }

        /// <summary>Получить номер ревизии БД.</summary>
        [UsedImplicitly]
        public int Revision
        {
            get
            {
                return this.revision;
            }
            // Any int is accepted, including zero and negatives; nothing here orders or compares
            // revisions.
            set
            {
                this.revision = value;
            }
        }
    }
}
