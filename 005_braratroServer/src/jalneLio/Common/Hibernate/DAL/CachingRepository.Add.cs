/*
 * Adds the entity through the wrapped repository and records it in the cache under its id.
 */
using NHibernate;

namespace jalneLio.Common.Hibernate.DAL
{
    public partial class CachingRepository<T>
    {
        public virtual TSubClass Add<TSubClass>(ISession session, TSubClass entity) where TSubClass : T
        {
            InitCache(session);
            repository.Add(session, entity);
            // Replaces any cached entry that has the same id.
            CachedEntities[entity.Id] = entity;
            return entity;
        }
    }
}
