/*
 * Event arguments that carry the changed entity, as used by
 * IRepositoryWithNotification.EntityChanged.
 */
using System;

namespace jalneLio.Common.Domain.DAL
{
    public class ChangeEntityEventArgs<T> : EventArgs
    {
        public ChangeEntityEventArgs(T changedEntity)
        {
            ChangedEntity = changedEntity;
        }

        public T ChangedEntity { get; }
    }
}
