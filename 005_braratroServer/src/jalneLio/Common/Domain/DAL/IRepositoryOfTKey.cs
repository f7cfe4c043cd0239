/*
 * Contract of a repository for entities of type T keyed by a struct TKey. Every method takes the
 * NHibernate session to work in, so the caller supplies the session and any transaction around it.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using jalneLio.Common.Domain.BO.DB;
using NHibernate;

namespace jalneLio.Common.Domain.DAL
{
    public interface IRepository<T, TKey> where T : class, IEntity<TKey> where TKey : struct
    {
        /// <summary>
        /// Generic in the subclass, so the caller gets the added entity back as its own type
        /// without a cast.
        /// </summary>
        TSubClass Add<TSubClass>(ISession session, TSubClass entity) where TSubClass : T;

        Task<TSubClass> AddAsync<TSubClass>(ISession session, TSubClass entity) where TSubClass : T;

        void Update(ISession session, T entity);

        Task UpdateAsync(ISession session, T entity);

        void Remove(ISession session, T entity);

        Task RemoveAsync(ISession session, T entity);

        void RemoveBatch(ISession session, T[] entities);

        T GetById(ISession session, TKey id);

        T TryGetById(ISession session, TKey id);

        /// <summary>
        /// The flag says whether logically deleted entities may be returned.
        /// </summary>
        T TryGetById(ISession session, TKey id, bool includeDeleted);

        T GetFirstOrDefault(ISession session);

        bool Exists(ISession session, Type entityType, TKey id);

        bool Exists(ISession session, TKey id);

        /// <summary>
        /// The overloads by collection type let a caller pass its id collection as it is.
        /// </summary>
        IList<T> GetByIds(ISession session, IEnumerable<TKey> ids, bool includeDeleted);

        IList<T> GetByIds(ISession session, TKey[] ids, bool includeDeleted);

        IList<T> GetByIds(ISession session, IList<TKey> ids, bool includeDeleted);

        IList<T> GetByIds(ISession session, ICollection<TKey> ids, bool includeDeleted);

        IList<T> GetByIds(ISession session, ISet<TKey> ids, bool includeDeleted);

        ICollection<T> GetAll(ISession session);

        ISet<TKey> GetNotExistsIds(ISession session, ISet<TKey> checkedIds);

        bool AtLeastOneExists(ISession session);

        T GetByIdWithLock(ISession session, TKey id);

        int GetCount(ISession session);

        Type GetEntityType();
    }
}
