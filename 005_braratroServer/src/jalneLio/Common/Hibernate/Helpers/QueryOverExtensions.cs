/*
 * Helpers on NHibernate QueryOver: an existence check and loading entities by a large id set in
 * batches. Both work on a clone, so the caller's query stays unchanged and can be reused.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using NHibernate;
using NHibernate.Criterion;

namespace jalneLio.Common.Hibernate.Helpers
{
    public static class QueryOverExtensions
    {
        /// <summary>Сколько идентификаторов уходит в один IN (...).</summary>
        private const int IdsPerQuery = 1000;

        public static bool AtLeastOneExists<T>(this IQueryOver<T, T> query) where T : class
        {
            // Selects only the id of at most one row, so no entity is loaded.
            return query.Clone().Select(Projections.Id()).Take(1).List<object>().Count > 0;
        }

        /// <summary>
        /// Сущности запроса с идентификаторами из набора; большой набор запрашивается частями.
        /// </summary>
        public static IList<T> GetEntitiesByIdSet<T, TKey>(this IQueryOver<T, T> query, ISession session, ISet<TKey> ids,
            Expression<Func<T, TKey>> idSelector, string idPropertyName) where T : class
        {
            var result = new List<T>(ids.Count);
            var allIds = ids.ToArray();
            for (var start = 0; start < allIds.Length; start += IdsPerQuery)
            {
                // For 2500 ids this runs three queries of 1000, 1000 and 500; an empty set runs
                // none and returns an empty list.
                var chunk = allIds.Skip(start).Take(IdsPerQuery).Cast<object>().ToArray();
                result.AddRange(query.Clone().Where(Restrictions.In(idPropertyName, chunk)).List());
            }
            return result;
        }
    }
}
