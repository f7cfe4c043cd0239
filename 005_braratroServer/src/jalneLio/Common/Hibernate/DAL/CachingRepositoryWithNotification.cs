/*
 * Extends the caching repository so that Add and Update raise EntityChanged with the entity after
 * the base call returns. If the base call throws, no event fires, and the other write methods
 * raise nothing.
 */
using System;
using jalneLio.Common.Domain.BO.DB;
using System.Threading;
using NHibernate;

namespace jalneLio.Common.Hibernate.DAL
{
    public class CachingRepositoryWithNotification<T> : CachingRepository<T>, jalneLio.Common.Domain.DAL.IRepositoryWithNotification<T>
        where T : class, IEntity
    {
        public CachingRepositoryWithNotification(jalneLio.Common.Domain.DAL.IRepository<T> repository) : base(repository)
        {
        }

        public event EventHandler<jalneLio.Common.Domain.DAL.ChangeEntityEventArgs<T>> EntityChanged;

        public void OnEntityChanged(jalneLio.Common.Domain.DAL.ChangeEntityEventArgs<T> e)
        {
            // Volatile.Read takes one copy of the handler, so the null check and the invoke use
            // the same delegate even if subscribers change concurrently.
            Volatile.Read(ref EntityChanged)?.Invoke(this, e);
        }

        public override TSubClass Add<TSubClass>(ISession session, TSubClass entity)
        {
            TSubClass res = base.Add(session, entity);
            OnEntityChanged(new jalneLio.Common.Domain.DAL.ChangeEntityEventArgs<T>(entity));
            return res;
        }

        public override void Update(ISession session, T entity)
        {
            base.Update(session, entity);
            OnEntityChanged(new jalneLio.Common.Domain.DAL.ChangeEntityEventArgs<T>(entity));
        }
    }
}
