/*
 * Guid-keyed entity, the constraint that IRepository<T> puts on its type.
 */
using System;

namespace jalneLio.Common.Domain.BO.DB
{
    public interface IEntity : IEntity<Guid>
    {
    }
}
