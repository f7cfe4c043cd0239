/*
 * Blocks saving entities by throwing from OnSave, while every other hook keeps the base
 * interceptor's behaviour.
 */
using System;
using NHibernate.Collection;
using NHibernate.Type;

namespace jalneLio.Common.Hibernate.DAL
{
    /// <summary>
    /// Только для чтения.
    /// </summary>
    internal sealed class ReadonlyEntitiesInterceptor: BaseEntitiesInterceptor
    {
        public override bool OnSave(object entity, object id, object[] state, string[] propertyNames, IType[] types)
        {
            throw new InvalidOperationException($"Can not save entity in readonly session ({entity}).");
        }
    }
}
