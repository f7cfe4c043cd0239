using System;
using NHibernate;

namespace jalneLio.Common.Domain.BO.DB
{
    /// <summary>
    /// Базовая сущность с Guid-идентификатором, который присваивается при добавлении через репозиторий.
    /// </summary>
    public abstract class BaseEntity : IEntity
    {
        public virtual Guid Id { get; set; }

        public virtual void GenerateIdIfEmpty()
        {
            if (Id == Guid.Empty)
            {
                Id = Guid.NewGuid();
            }
        }

        /// <summary>Вызывается репозиторием после сохранения новой сущности в сессии.</summary>
        public virtual void OnCreated(ISession session)
        {
        }

        /// <summary>Вызывается интерсептором при сохранении новой сущности.</summary>
        public virtual void OnSave()
        {
        }
    }
}
