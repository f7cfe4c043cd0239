using System;
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;
using NHibernate;

namespace jalneLio.Common.Hibernate
{
    public static class SessionExtensions
    {
        /// <summary>Идентификаторы найденных сущностей-одиночек по типу.</summary>
        private static readonly ConcurrentDictionary<Type, object> SingletonIds = new ConcurrentDictionary<Type, object>();

        /// <summary>Сессии, в которых репозитории не пишут в лог каждую сущность (массовые операции, см. HibernateUtil.GetBulkWrapper).</summary>
        private static readonly ConditionalWeakTable<ISession, object> EntityLogDisabledSessions = new ConditionalWeakTable<ISession, object>();

        /// <summary>
        /// Единственная сущность типа <typeparamref name="T"/> (например, настройки), или null, если её ещё нет.
        /// </summary>
        public static T TryGetSingleton<T>(this ISession session) where T : class
        {
            if (SingletonIds.TryGetValue(typeof(T), out var id))
            {
                var cached = session.Get<T>(id);
                if (cached != null)
                {
                    return cached;
                }
            }

            var entity = session.QueryOver<T>().Take(1).SingleOrDefault();
            if (entity == null)
            {
                SingletonIds.TryRemove(typeof(T), out _);
                return null;
            }
            SingletonIds[typeof(T)] = session.GetIdentifier(entity);
            return entity;
        }

        public static T GetSingleton<T>(this ISession session) where T : class
        {
            return session.TryGetSingleton<T>()
                ?? throw new InvalidOperationException($"{typeof(T).Name} not found in database.");
        }

        /// <summary>
        /// Забывает найденные сущности-одиночки (после пересоздания базы).
        /// </summary>
        public static void ResetSingletons()
        {
            SingletonIds.Clear();
        }

        /// <summary>Репозитории пишут добавления и изменения в отладочный лог, кроме как внутри массовой операции.</summary>
        public static bool GetLogOnAddOrUpdateEnabled(this ISession session)
        {
            return !EntityLogDisabledSessions.TryGetValue(session, out _);
        }

        public static bool GetLogOnDeleteEnabled(this ISession session)
        {
            return !EntityLogDisabledSessions.TryGetValue(session, out _);
        }

        /// <returns>Было ли логирование сущностей включено до вызова.</returns>
        internal static bool SetEntityLogEnabled(ISession session, bool enabled)
        {
            var wasEnabled = session.GetLogOnAddOrUpdateEnabled();
            EntityLogDisabledSessions.Remove(session);
            if (!enabled)
            {
                EntityLogDisabledSessions.Add(session, null);
            }
            return wasEnabled;
        }

        /// <summary>
        /// Репозитории сбрасывают каждое изменение в базу сразу, только если сессии задан FlushMode.Always
        /// (HibernateSessionManager открывает сессии с FlushMode.Commit).
        /// </summary>
        public static bool GetFlushChangeEnabled(this ISession session)
        {
            return session.FlushMode == FlushMode.Always;
        }
    }
}
