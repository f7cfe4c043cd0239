/*
 * Implements a generic NHibernate repository for entities keyed by a struct id. Every operation
 * works on an ISession the caller passes in. Add, Update and Remove delegate to protected virtual
 * Save/Update steps that flush and write debug logs only when the session's extension flags allow
 * it. Reads fetch by id, by id sets, by row lock, or as counts and existence checks, and filter
 * out logically deleted rows only on the paths that take includeDeleted. The GetByIds overloads
 * all funnel into the ISet overload, and a few paths switch SQL depending on whether the session
 * is on Postgres.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using jalneLio.Common.Domain.BO.DB;
using jalneLio.Common.Domain.DAL;
using jalneLio.Common.Helpers;
using jalneLio.Common.Hibernate.Exceptions;
using jalneLio.Common.Hibernate.Helpers;
using jalneLio.Common.Logging;
using JetBrains.Annotations;
using NHibernate;
using NHibernate.Criterion;
using NHibernate.Linq;

namespace jalneLio.Common.Hibernate.DAL
{
    public class Repository<T, TKey> : IRepository<T, TKey> where T : class, IEntity<TKey> where TKey : struct
    {
        /// <summary>
        /// Computed once per instance when the repository is built; it is true when T can be
        /// assigned to ILogicallyDeletable, and only then is deletionCriterion added to queries.
        /// </summary>
        private readonly bool entityImplementsIDeletable = typeof (ILogicallyDeletable).IsAssignableFrom(typeof (T));

        [NotNull]
        protected static readonly IProjection IdProperty = Projections.Property<T>(e => e.Id);

        [NotNull]
        protected static readonly IProjection RevisionProperty = Projections.Property<IRevisionEntity>(e => e.Revision);

        [NotNull]
        [PublicAPI]
        protected readonly ILog Log;

        [NotNull]
        private readonly ICriterion deletionCriterion = HibernateUtil.GetDeletionCriterion();

        public Repository()
        {
            // Uses GetType() rather than typeof(T), so a derived repository logs under its own
            // type name.
            Log = DaldeZaLogManager.GetLogger(GetType());
        }

        [NotNull]
        public virtual Type GetEntityType()
        {
            return typeof(T);
        }

        [NotNull]
        public TSubClass Add<TSubClass>(ISession session, [NotNull] TSubClass entity) where TSubClass : T
        {
            if (session == null) 
                throw new ArgumentNullException(nameof(session));
            
            if (session.GetLogOnAddOrUpdateEnabled())
                Log.Debug($"Entity {entity} add requested.");

            // The id is filled in before SaveEntity runs, so Save and OnCreated already see a
            // non-empty id unless Save assigns a new one.
            entity.GenerateIdIfEmpty();
            SaveEntity(session, entity);
            return entity;
        }

        [PublicAPI, NotNull, ItemNotNull]
        public async Task<TSubClass> AddAsync<TSubClass>(ISession session, [NotNull] TSubClass entity) where TSubClass : T
        {
            if (session == null) 
                throw new ArgumentNullException(nameof(session));
            
            if (session.GetLogOnAddOrUpdateEnabled())
                Log.DebugFormat("Entity {0} add requested.", entity);

            entity.GenerateIdIfEmpty();
            await SaveEntityAsync(session, entity);
            return entity;
        }

        /// <summary>
        /// When add/update logging is on, one update writes two debug lines: the request here and
        /// the result in UpdateEntity.
        /// </summary>
        public void Update(ISession session, [NotNull] T entity)
        {
            if (session == null) 
                throw new ArgumentNullException(nameof(session));
            
            if (session.GetLogOnAddOrUpdateEnabled())
                Log.Debug($"Entity {entity} update requested.");

            UpdateEntity(session, entity);
        }

        [PublicAPI, NotNull]
        public async Task UpdateAsync(ISession session, [NotNull] T entity)
        {
            if (session == null) 
                throw new ArgumentNullException(nameof(session));
            
            if (session.GetLogOnAddOrUpdateEnabled())
                Log.DebugFormat("Entity {0} update requested.", entity);

            await UpdateEntityAsync(session, entity);
        }

        /// <summary>
        /// Without the flush flag, session.Update only schedules the change, and the SQL runs at
        /// the next flush or commit of the session.
        /// </summary>
        protected virtual void UpdateEntity(ISession session, [NotNull] T entity)
        {
            if (session == null) 
                throw new ArgumentNullException(nameof(session));
            
            session.Update(entity);
            if (session.GetFlushChangeEnabled())
                session.Flush();
            if (session.GetLogOnAddOrUpdateEnabled())
                Log.Debug($"Updated {entity.GetType().Name} with id {entity.Id}: {entity}");
        }

        protected virtual async Task UpdateEntityAsync(ISession session, [NotNull] T entity)
        {
            if (session == null) 
                throw new ArgumentNullException(nameof(session));
            
            await session.UpdateAsync(entity);
            if (session.GetFlushChangeEnabled())
                await session.FlushAsync();
            if (session.GetLogOnAddOrUpdateEnabled())
                Log.DebugFormat("Updated {0} with id {1}: {2}", entity.GetType().Name, entity.Id, entity);
        }

        /// <summary>
        /// The order is Save, then OnCreated, then the optional flush, then the log, so OnCreated
        /// and the log line see whatever id Save leaves on the entity.
        /// </summary>
        protected virtual void SaveEntity(ISession session, [NotNull] T entity)
        {
            if (session == null) 
                throw new ArgumentNullException(nameof(session));
            
            // В результате Save идентификатор объекта может поменяться, описание см. в
            // документации NHibernate
            session.Save(entity);
            entity.OnCreated(session);

            if (session.GetFlushChangeEnabled())
                session.Flush();

            if (session.GetLogOnAddOrUpdateEnabled())
                Log.Debug($"Saved {entity.GetType().Name} with id {entity.Id}: {entity}");
        }

        /// <summary>
        /// Async counterpart of SaveEntity with the same order of steps; OnCreated is still called
        /// synchronously.
        /// </summary>
        protected virtual async Task SaveEntityAsync(ISession session, [NotNull] T entity)
        {
            if (session == null) 
                throw new ArgumentNullException(nameof(session));
            
            // В результате Save идентификатор объекта может поменяться, описание см. в
            // документации NHibernate
            await session.SaveAsync(entity);
            entity.OnCreated(session);

            if (session.GetFlushChangeEnabled())
                await session.FlushAsync();

            if (session.GetLogOnAddOrUpdateEnabled())
                Log.DebugFormat("Saved {0} with id {1}: {2}", entity.GetType().Name, entity.Id, entity);
        }

        /// <summary>
        /// The delete is only scheduled in the session; it reaches the database at the flush below
        /// or later, depending on GetFlushChangeEnabled.
        /// </summary>
        public virtual void Remove(ISession session, [NotNull] T entity)
        {
            if (session == null) 
                throw new ArgumentNullException(nameof(session));
            
            if (session.GetLogOnDeleteEnabled())
                Log.Debug($"Repository for {typeof (T).Name} requested to remove entity {entity} in current session.");
            session.Delete(entity);
            if (session.GetFlushChangeEnabled())
                session.Flush();
        }

        /// <summary>
        /// Unlike Remove, this logs the request without checking GetLogOnDeleteEnabled.
        /// </summary>
        public virtual async Task RemoveAsync(ISession session, [NotNull] T entity)
        {
            if (session == null) 
                throw new ArgumentNullException(nameof(session));
            
            Log.DebugFormat("Repository for {0} requested to remove entity {1} in current session.", typeof (T).Name, entity);
            await session.DeleteAsync(entity);
            if (session.GetFlushChangeEnabled())
                await session.FlushAsync();
        }

        /// <summary>
        /// Deletes by id in one LINQ DML statement instead of calling session.Delete for each
        /// entity. For example, entities with ids 3 and 7 log "3, 7" and delete rows whose Id is in
        /// (3, 7).
        /// </summary>
        public virtual void RemoveBatch([NotNull] ISession session, [NotNull] T[] entities)
        {
            if (session == null) throw new ArgumentNullException(nameof(session));

            var ids = entities.Select(e => e.Id).ToArray();

            if (session.GetLogOnDeleteEnabled())
                Log.Debug($"Repository for {typeof (T).Name} requested to remove entities {string.Join(", ", ids)} in current session.");

            session.Query<T>() // Никакая фильтрация на удаление тут не должна быть фильтрации, т.к. удалить можно и удаленное
                .Where(e => ids.Contains(e.Id))
                .Delete();

            if (session.GetFlushChangeEnabled())
                session.Flush();
        }

        /// <summary>
        /// Throws DataAccessException through ValidateEntityFound when no row exists; the message
        /// template receives the type and the id, and no front message is given.
        /// </summary>
        [NotNull]
        public T GetById([NotNull] ISession session, TKey id)
        {
            if (session == null) throw new ArgumentNullException(nameof(session));

            T entity = session.Get<T>(id);
            ValidateEntityFound(entity, "{0} with id {1} not found", null, typeof(T), id);
            return entity;
        }

        [CanBeNull]
        public T TryGetById([NotNull] ISession session, TKey id)
        {
            if (session == null) 
                throw new ArgumentNullException(nameof(session));
            return session.Get<T>(id);
        }

        [CanBeNull]
        public T TryGetById([NotNull] ISession session, TKey id, bool includeDeleted)
        {
            if(includeDeleted || !entityImplementsIDeletable)
            {
                return session.Get<T>(id);
            }
            return session.QueryOver<T>().Where(deletionCriterion)
                .And(Restrictions.Eq(IdProperty, id))
                .SingleOrDefault();
        }

        [CanBeNull]
        public T GetFirstOrDefault(ISession session)
        {
            return session.QueryOver<T>().Take(1).SingleOrDefault();
        }

        /// <summary>
        /// Uses raw SQL on the table mapped for entityType, which may differ from T. Any database
        /// that is not Postgres gets the T-SQL "if exists" form, and both forms return 1 or 0.
        /// </summary>
        public bool Exists(ISession session, Type entityType, TKey id)
        {
            if (session == null) throw new ArgumentNullException(nameof(session));

            var isMsSql = !HibernateUtil.IsPostgres(session);
            var sql = string.Format(
                isMsSql
                    ? "if exists (select 1 from {0} where id=:id) select 1 else select 0"
                    : "SELECT CASE WHEN EXISTS(select 1 from {0} where id=:id) THEN 1 ELSE 0 END",
                HibernateUtil.GetTableNameForType(session, entityType));

            return session.CreateSQLQuery(sql).SetParameter("id", id).UniqueResult<int>() == 1;
        }

        public bool Exists([NotNull] ISession session, TKey id)
        {
            if (session == null) 
                throw new ArgumentNullException(nameof(session));

            // Existence check through QueryOver on T without the deletion filter.
            return session.QueryOver<T>().Where(Restrictions.Eq(IdProperty, id)).AtLeastOneExists();
        }

        /// <summary>
        /// Copying into a HashSet drops duplicate ids, and the call binds to the ISet overload
        /// because ISet is more specific than ICollection.
        /// </summary>
        public virtual IList<T> GetByIds(ISession session, IEnumerable<TKey> ids, bool includeDeleted)
        {
            return GetByIds(session, new HashSet<TKey>(ids), includeDeleted);
        }

        [NotNull]
        public virtual IList<T> GetByIds([NotNull] ISession session, [NotNull] TKey[] ids, bool includeDeleted)
        {
            if (ids == null)
                throw new ArgumentNullException(nameof(ids));

            // No query runs for an empty array. For [5, 5] the length is 2, the set becomes {5},
            // and the ISet overload then takes its single-id path.
            switch (ids.Length)
            {
                case 0:
                    return new List<T>(0);
                case 1:
                    return TryGetByIdReturnAsList(session, ids[0], includeDeleted);
                default:
                    return GetByIds(session, new HashSet<TKey>(ids), includeDeleted);
            }
        }

        [NotNull]
        public virtual IList<T> GetByIds([NotNull] ISession session, [NotNull] IList<TKey> ids, bool includeDeleted)
        {
            if (ids == null)
                throw new ArgumentNullException(nameof(ids));

            // Same dispatch as the array overload, using Count and the indexer.
            switch (ids.Count)
            {
                case 0:
                    return new List<T>(0);
                case 1:
                    return TryGetByIdReturnAsList(session, ids[0], includeDeleted);
                default:
                    return GetByIds(session, new HashSet<TKey>(ids), includeDeleted);
            }
        }

        [NotNull]
        public virtual IList<T> GetByIds([NotNull] ISession session, [NotNull] ICollection<TKey> ids, bool includeDeleted)
        {
            if (ids == null)
                throw new ArgumentNullException(nameof(ids));

            // ICollection has no indexer, so First() takes the single element.
            switch (ids.Count)
            {
                case 0:
                    return new List<T>(0);
                case 1:
                    return TryGetByIdReturnAsList(session, ids.First(), includeDeleted);
                default:
                    return GetByIds(session, new HashSet<TKey>(ids), includeDeleted);
            }
        }

        [NotNull]
        public virtual IList<T> GetByIds([NotNull] ISession session, [NotNull] ISet<TKey> ids, bool includeDeleted)
        {
            if (ids == null)
                throw new ArgumentNullException(nameof(ids));

            // Only this overload queries for several ids at once; the others reach it with
            // duplicates already removed.
            switch (ids.Count)
            {
                case 0:
                    return new List<T>(0);
                case 1:
                    return TryGetByIdReturnAsList(session, ids.First(), includeDeleted);
                default:
                    Log.Debug($"Entities {typeof (T)} requested by ids.");
                    var queryOver = session.QueryOver<T>();
                    // The deletion filter is added only when deleted rows are excluded and T
                    // supports logical deletion.
                    if (!includeDeleted && entityImplementsIDeletable)
                    {
                        queryOver = queryOver.Where(deletionCriterion);
                    }
                    // "Id" is passed alongside the selector as the mapped property name for the
                    // id-set lookup.
                    return queryOver.GetEntitiesByIdSet<T, TKey>(session, ids, e => e.Id, "Id");
            }
        }

        [NotNull]
        public ICollection<T> GetAll([NotNull] ISession session)
        {
            // Runs the unfiltered query from GetAllQuery, so logically deleted rows are included.
            return GetAllQuery(session).List();
        }

        [NotNull]
        protected IQueryOver<T, T> GetAllQuery([NotNull] ISession session)
        {
            if (session == null) 
                throw new ArgumentNullException(nameof(session));

            return session.QueryOver<T>();
        }

        [NotNull]
        public ISet<TKey> GetNotExistsIds([NotNull] ISession session, [NotNull] ISet<TKey> checkedIds)
        {
            if (session == null) throw new ArgumentNullException(nameof(session));

            // The using block disposes the temp table wrapper once the query has been read.
            using (var tmpTableWrapper = new TempTableWrapper<TKey>(session, nameof(GetNotExistsIds), checkedIds))
            {
                var sql = $@"
SELECT tmpTable.Id FROM {HibernateUtil.GetTableNameForType(session, typeof (T))} entityTable
RIGHT JOIN {tmpTableWrapper.TableName} tmpTable ON tmpTable.id = entityTable.Id
WHERE entityTable.Id IS NULL";

                return new HashSet<TKey>(session.CreateSQLQuery(sql).List<TKey>());
            }
        }

        public bool AtLeastOneExists([NotNull] ISession session)
        {
            return session.QueryOver<T>().AtLeastOneExists();
        }

        [NotNull]
        public static TEntity ValidateEntityFound<TEntity>([NotNull] TEntity entity, [CanBeNull] string errorMessage, [CanBeNull] string frontMessage,
            [NotNull] params object[] p) where TEntity : class, IEntity<TKey>
        {
            if (entity == null)
                throw new DataAccessException(Util.GetMessage(errorMessage, p), Util.GetMessage(frontMessage, p));
            return entity;
        }

        [CanBeNull, Contracts.Pure]
        protected static string EscapeLike([CanBeNull] string text)
        {
            // The backslash is escaped first so the backslashes added for the other characters are
            // not doubled again. For example, "50%_a" becomes "50\%\_a". The trim runs last, and
            // null stays null.
            return text?.Replace("\\", "\\\\").Replace("%", "\\%").Replace("[", "\\[").Replace("]", "\\]").Replace("_", "\\_").Trim();
        }

        public T GetByIdWithLock([NotNull] ISession session, TKey id)
        {
            var entity = TryGetByIdWithLock(session, id);
            ValidateEntityFound(entity, "{0} with id {1} not found", null, typeof (T), id);
            return entity;
        }

        public int GetCount([NotNull] ISession session)
        {
            if (session == null) throw new ArgumentNullException(nameof(session));
            // Counts every row of T, deleted ones included.
            return session.QueryOver<T>().RowCount();
        }

        [CanBeNull]
        protected T TryGetByIdWithLock(ISession session, TKey id)
        {
            var lockedObjName = $"{typeof (T).Name}_{id}";

            var stopwatch = Stopwatch.StartNew();

            T entity;

            if (HibernateUtil.IsPostgres(session)) 
                entity = session.Get<T>(id, LockMode.Upgrade);
            else
            {
                HibernateUtil.Lock(session, lockedObjName);
                entity = session.Get<T>(id);
            }

            var lockAcquiredTime = stopwatch.ElapsedMilliseconds;
            if (lockAcquiredTime > 200)
                Log.Warn($"SLOW: Acquiring lock for {lockedObjName} took {lockAcquiredTime} ms");

            return entity;
        }

        [NotNull]
        private IList<T> TryGetByIdReturnAsList([NotNull] ISession session, TKey id, bool includeDeleted)
        {
            var entity = TryGetById(session, id, includeDeleted);
            if (entity != null)
            {
                return new List<T>(1) {entity};
            }
            return new List<T>(0);
        }
    }
}
