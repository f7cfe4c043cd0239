/*
 * Repository for Guid-keyed entities; it fixes TKey of IRepository<T, TKey> to Guid.
 */
using System;
using jalneLio.Common.Domain.BO.DB;

namespace jalneLio.Common.Domain.DAL
{
    public interface IRepository<T> : IRepository<T, Guid> where T : class, IEntity
    {
    }
}
