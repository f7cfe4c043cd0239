/*
 * Fixes the key type to Guid, so entities can use Repository<T> with the base repository's
 * behaviour.
 */
using System;
using jalneLio.Common.Domain.BO.DB;
using jalneLio.Common.Domain.DAL;

namespace jalneLio.Common.Hibernate.DAL
{
    public class Repository<T> : Repository<T, Guid>, IRepository<T> where T : class, IEntity
    {
        public Repository()
        {
        }
    }
}
