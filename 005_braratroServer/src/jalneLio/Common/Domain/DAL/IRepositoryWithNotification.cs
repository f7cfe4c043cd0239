/*
 * Repository that also raises EntityChanged with the changed entity in ChangeEntityEventArgs.
 */
using System;
using jalneLio.Common.Domain.BO.DB;

namespace jalneLio.Common.Domain.DAL
{
    public interface IRepositoryWithNotification<T> : IRepository<T> where T : class, IEntity
    {
        event EventHandler<ChangeEntityEventArgs<T>> EntityChanged;
    }
}
