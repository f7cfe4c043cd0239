/*
 * Keeps an in-memory copy of every entity of one type. It is loaded once from the wrapped
 * repository and then kept in step by the write methods. Most public methods first call InitCache;
 * the exceptions are GetByIdWithLock, GetNotExistsIds, Reset and GetEntityType. On its first call,
 * InitCache fills CachedEntities from repository.GetAll under a lock. Writes go to both the
 * repository and the dictionary, while reads answer from the dictionary and fall back to the
 * repository only in the single-id lookups and Exists. Reset empties the dictionary so the next
 * call reloads it.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using jalneLio.Common.Domain.BO.DB;
using jalneLio.Common.Domain.DAL;
using jalneLio.Common.Logging;
using NHibernate;

namespace jalneLio.Common.Hibernate.DAL
{
    public partial class CachingRepository<T> : ICachingRepository, IRepository<T> where T : class, IEntity
    {
        private static readonly ILog Log = DaldeZaLogManager.GetLogger(typeof(CachingRepository<T>));

        /// <summary>
        /// Keyed by entity Id. InitCache replaces this instance with a freshly loaded dictionary,
        /// so this initial empty one is only used before the first load.
        /// </summary>
        protected IDictionary<Guid, T> CachedEntities = new ConcurrentDictionary<Guid, T>();

        /// <summary>
        /// Volatile so that the unlocked check in InitCache sees a true written by another thread
        /// only after the loaded dictionary was assigned.
        /// </summary>
        private volatile bool initialized;

        private readonly object initLock = new object();

        /// <summary>
        /// Computed once per instance; the ILogicallyDeletable casts in the lookup methods run only
        /// when this is true, so they cannot fail for other entity types.
        /// </summary>
        private readonly bool entityImplementsIDeletable = typeof(ILogicallyDeletable).IsAssignableFrom(typeof(T));


        private readonly IRepository<T> repository;

        public CachingRepository(IRepository<T> repository)
        {
            this.repository = repository;
        }

        /// <summary>
        /// The cache entry is written before the repository call is awaited, and the same entity
        /// instance is returned to the caller.
        /// </summary>
        public async virtual Task<TSubClass> AddAsync<TSubClass>(ISession session, TSubClass entity) where TSubClass : T
        {
            InitCache(session);
            CachedEntities[entity.Id] = entity;
            await repository.AddAsync(session, entity);

            return entity;
        }

        public virtual void Update(ISession session, T entity)
        {
            this.InitCache(session);
            repository.Update(session, entity);
            // Here the cache is updated only after the repository call returns, so an exception
            // from Update leaves the previously cached instance in place.
            this.CachedEntities[entity.Id] = entity;
        }

        public async virtual Task UpdateAsync(ISession session, T entity)
        {
            this.InitCache(session);
            await repository.UpdateAsync(session, entity);
            this.CachedEntities[entity.Id] = entity;
        }

        public virtual void Remove(ISession session, T entity)
        {
            this.InitCache(session);
            repository.Remove(session, entity);
            this.CachedEntities.Remove(entity.Id);
        }

        public async virtual Task RemoveAsync(ISession session, T entity)
        {
            this.InitCache(session);
            await repository.RemoveAsync(session, entity);
            this.CachedEntities.Remove(entity.Id);
        }

        public void RemoveBatch(ISession session, T[] entities)
        {
            this.InitCache(session);

            // Entities are removed one at a time from the repository and then the cache, so an
            // exception partway leaves the earlier ones removed from both.
            foreach (T entity in entities)
            {
                repository.Remove(session, entity);
                CachedEntities.Remove(entity.Id);
            }
        }

        public T GetById(ISession session, Guid id)
        {
            this.InitCache(session);
            T ret;

            if (!CachedEntities.TryGetValue(id, out ret))
            {
                // A miss stores whatever the repository returned under this id, so later lookups
                // of the same id are served from the cache.
                CachedEntities[id] = ret = repository.GetById(session, id);
                Log.WarnFormat("Cache misshit: {0} ({1})", typeof(T).Name, id);
            }

            return ret;
        }

        public T TryGetById(ISession session, Guid id)
        {
            this.InitCache(session);
            T ret;

            // Unlike GetById, a repository result is not stored in the cache here, so repeated
            // lookups of an uncached id go to the repository each time; this overload also applies
            // no deleted filter.
            if (!CachedEntities.TryGetValue(id, out ret))
            {
                ret = repository.TryGetById(session, id);

                if (ret != null)
                {
                    Log.WarnFormat("TryGetById Cache misshit: {0} ({1})", typeof(T).Name, id);
                }
            }

            return ret;
        }

        public T TryGetById(ISession session, Guid id, bool includeDeleted)
        {
            this.InitCache(session);
            T ret;

            if (!CachedEntities.TryGetValue(id, out ret))
            {
                ret = repository.TryGetById(session, id, includeDeleted);

                if (ret != null)
                {
                    Log.WarnFormat("TryGetById Cache misshit: {0} ({1})", typeof(T).Name, id);
                }
            }
            else
            {
                // Cached entities are hidden when logically deleted unless includeDeleted is set,
                // while entities from the repository are returned as the repository filtered them.
                if (!includeDeleted && entityImplementsIDeletable && ((ILogicallyDeletable)ret).IsDeleted)
                    return null;
            }

            return ret;
        }

        public T GetFirstOrDefault(ISession session)
        {
            this.InitCache(session);
            // On an empty cache FirstOrDefault yields a default KeyValuePair whose Value is null;
            // otherwise ConcurrentDictionary does not define which entry comes first.
            return CachedEntities.FirstOrDefault().Value;
        }

        public bool Exists(ISession session, Type entityType, Guid id)
        {
            this.InitCache(session);
            // A cached id answers true without consulting the repository, and entityType is then
            // not used.
            if (CachedEntities.ContainsKey(id))
            {
                return true;
            }

            bool exists = repository.Exists(session, entityType, id);
            Log.DebugFormat("Exists Cache misshit: {0} ({1}), exists: {2}", typeof(T).Name, id, exists);
            return exists;
        }

        public bool Exists(ISession session, Guid id)
        {
            this.InitCache(session);
            if (CachedEntities.ContainsKey(id))
            {
                return true;
            }

            bool exists = repository.Exists(session, id);
            Log.DebugFormat("Exists Cache misshit: {0} ({1}), exists: {2}", typeof(T).Name, id, exists);
            return exists;
        }

        public IList<T> GetByIds(ISession session, IEnumerable<Guid> ids)
        {
            return this.GetByIds(session, ids, false);
        }

        public IList<T> GetByIds(ISession session, IEnumerable<Guid> ids, bool includeDeleted)
        {
            this.InitCache(session);
            var result = new List<T>();
            int idsCount = 0;
            bool filterDeleted = !includeDeleted && entityImplementsIDeletable;

            // Ids are counted while enumerating, so the sequence is walked only once.
            foreach (var id in ids)
            {
                idsCount++;
                T entity;
                if (CachedEntities.TryGetValue(id, out entity))
                {
                    if(!filterDeleted || !((ILogicallyDeletable)entity).IsDeleted)
                        result.Add(entity);
                }
            }

            // The counts differ both for uncached ids and for cached ones filtered as deleted. For
            // example, ids {a, b, c} with a cached, b cached but deleted and c absent log 1 of 3.
            // Missing ids are only logged, never fetched from the repository.
            if (result.Count != idsCount)
            {
                Log.Warn(string.Format("GetByIds cache misshit: {0} ({1} of {2} entities found)", typeof(T).Name, result.Count, idsCount));
            }

            return result;
        }

        /// <summary>
        /// The collection overloads pass the size they already know so the result list can be
        /// preallocated and no counting pass is needed.
        /// </summary>
        public IList<T> GetByIds(ISession session, Guid[] ids, bool includeDeleted)
        {
            return GetByIdsInternal(session, ids, includeDeleted, ids.Length);
        }

        public IList<T> GetByIds(ISession session, IList<Guid> ids, bool includeDeleted)
        {
            return GetByIdsInternal(session, ids, includeDeleted, ids.Count);
        }

        public IList<T> GetByIds(ISession session, ICollection<Guid> ids, bool includeDeleted)
        {
            return GetByIdsInternal(session, ids, includeDeleted, ids.Count);
        }

        public IList<T> GetByIds(ISession session, ISet<Guid> ids, bool includeDeleted)
        {
            return GetByIdsInternal(session, ids, includeDeleted, ids.Count);
        }

        private IList<T> GetByIdsInternal(ISession session, IEnumerable<Guid> ids, bool includeDeleted, int idsCount)
        {
            this.InitCache(session);
            var result = new List<T>(idsCount);
            bool filterDeleted = !includeDeleted && entityImplementsIDeletable;

            // A duplicate id is counted by the caller's size and added to the result each time it
            // appears.
            foreach (var id in ids)
            {
                T entity;
                if (CachedEntities.TryGetValue(id, out entity))
                {
                    if (!filterDeleted || !((ILogicallyDeletable)entity).IsDeleted)
                        result.Add(entity);
                }
            }

            if (result.Count != idsCount)
            {
                Log.Warn(string.Format("GetByIds cache misshit: {0} ({1} of {2} entities found)", typeof(T).Name, result.Count, idsCount));
            }

            return result;
        }

        public T GetByIdWithLock(ISession session, Guid id)
        {
            throw new NotSupportedException();
        }

        public int GetCount(ISession session)
        {
            this.InitCache(session);
            return CachedEntities.Count;
        }

        protected void InitCache(ISession session)
        {
            // Double-checked locking: the fast path skips the lock once loaded, and the second
            // check inside the lock stops a thread that waited on it from loading again.
            if (initialized)
            {
                return;
            }

            lock (initLock)
            {
                if (initialized)
                {
                    return;
                }

                // ToDictionary throws on duplicate Ids; initialized then stays false and the next
                // call retries the load.
                CachedEntities = new ConcurrentDictionary<Guid, T>(repository.GetAll(session).ToDictionary(e => e.Id, e => e));
                initialized = true;
            }
        }

        public ICollection<T> GetAll(ISession session)
        {
            this.InitCache(session);
            // ToArray returns a snapshot, so callers cannot change the cache through the result.
            return CachedEntities.Values.ToArray();
        }

        public ISet<Guid> GetNotExistsIds(ISession session, ISet<Guid> checkedIds)
        {
            throw new NotSupportedException();
        }

        public bool AtLeastOneExists(ISession session)
        {
            this.InitCache(session);
            return CachedEntities.Values.Any();
        }

        public void Reset()
        {
            // Nothing is reloaded here; the next method that calls InitCache reloads all entities
            // from the repository.
            CachedEntities.Clear();
            initialized = false;
        }

        public Type GetEntityType()
        {
            return typeof(T);
        }
    }
}
