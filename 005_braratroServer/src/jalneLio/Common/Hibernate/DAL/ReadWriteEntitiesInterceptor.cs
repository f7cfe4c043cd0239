/*
 * NHibernate interceptor that forwards save, dirty-flush, delete, post-flush and
 * transaction-completion events to session notification listeners and stamps a revision into
 * entities implementing IChangeableRevision. Each hook that needs a session takes the session
 * manager's current session and throws if the calling flow has none. Revisions come from
 * RevisionGenerator, which is reset at every transaction completion, and collection changes stamp
 * the owning entity too. Returning true from OnSave and OnFlushDirty tells NHibernate the state
 * array was changed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using jalneLio.Common.Domain.BO.DB;
using jalneLio.Common.Domain.BO.DB.RevisionGenerator;
using jalneLio.Common.Domain.DAL;
using NHibernate;
using NHibernate.Collection;
using NHibernate.Type;

namespace jalneLio.Common.Hibernate.DAL
{
    /// <summary>
    /// Интерсептор для чтения и записи.
    /// Выставляет ревизию и дату последнего изменения сущностям, умеет оповещать о добавлении, обновлении и удаении сущностей XML-сообщениями,
    /// а также о других событиях Hibernate.
    /// </summary>
    public sealed class ReadWriteEntitiesInterceptor: BaseEntitiesInterceptor
    {
        public static readonly int LastModifiedHash;

        /// <summary>
        /// ThreadStatic, so SetLastModifiedChangeDisabled applies per thread rather than per async
        /// flow, and the flag starts false on each thread.
        /// </summary>
        [ThreadStatic]
        private static bool lastModifiedChangeDisabled;
        public readonly ISessionNotificationListener[] Listeners = new ISessionNotificationListener[0];

        /// <summary>
        /// Plain listeners come first and DAL-generated ones are appended; each element must be an
        /// ISessionNotificationListener or Cast throws, and null sequences are skipped, leaving an
        /// empty array.
        /// </summary>
        public ReadWriteEntitiesInterceptor(
            IEnumerable listeners,
            IEnumerable dalGeneratedListeners,
            ISessionManager sessionManager)
        {
            if (listeners != null)
            {
                Listeners = listeners.Cast<ISessionNotificationListener>().ToArray();
            }
            if (dalGeneratedListeners != null)
            {
                Listeners = Listeners.Concat(dalGeneratedListeners.Cast<ISessionNotificationListener>()).ToArray();
            }
            SessionManager = sessionManager;
        }

        private ISessionManager SessionManager { get; }

        public static void SetLastModifiedChangeDisabled(bool value)
        {
            lastModifiedChangeDisabled = value;
        }

        /// <summary>
        /// Returns false and leaves state alone for entities without IChangeableRevision. Otherwise
        /// writes the revision into the Revision slot, tells listeners, and writes LastModifiedHash
        /// unless disabled on this thread; a missing property name is skipped.
        /// </summary>
        private bool SetRevisionAndLastModifiedIfNeeded(ISession session, object entity, object[] currentState, string[] propertyNames)
        {
            var changeableRevision = entity as IChangeableRevision;

            if (changeableRevision == null)
            {
                return false;
            }

            var revision = RevisionGenerator.GetOrInitRevision(session, changeableRevision);
            SetValue(currentState, propertyNames, "Revision", revision);

            foreach (var listener in Listeners)
            {
                listener.OnRevisionSet(changeableRevision, revision);
            }

            if (!lastModifiedChangeDisabled)
            {
                SetValue(currentState, propertyNames, "LastModifiedHash", LastModifiedHash);
            }
            return true;
        }

        /// <summary>
        /// Listeners see only Guid ids, but revision stamping runs for any id type.
        /// </summary>
        public override bool OnFlushDirty(object entity, object id, object[] currentState, object[] previousState,
            string[] propertyNames,
            IType[] types)
        {
            ISession session;
            if (!SessionManager.TryGetCurrentSession(out session))
            {
                throw GetNoSessionAvailableException(entity, id);

            }
            Guid guid;
            if (TryCastToGuid(id, out guid))
            {
                foreach (var listener in Listeners)
                {
                    listener.OnSaveOrUpdate(session, entity, guid, currentState, previousState, propertyNames, types);
                }
            }
            return SetRevisionAndLastModifiedIfNeeded(session, entity, currentState, propertyNames);
        }

        /// <summary>
        /// Listeners get null previous state for a new entity; BaseEntity.OnSave runs before the
        /// revision is stamped.
        /// </summary>
        public override bool OnSave(object entity, object id, object[] state, string[] propertyNames, IType[] types)
        {
            ISession session;
            if (!SessionManager.TryGetCurrentSession(out session))
            {
                throw GetNoSessionAvailableException();
            }
            Guid guid;
            if (TryCastToGuid(id, out guid))
            {
                foreach (var listener in Listeners)
                {
                    listener.OnSaveOrUpdate(session, entity, guid, state, null, propertyNames, types);
                }
            }
            var baseEntity = entity as BaseEntity;
            baseEntity?.OnSave();
            return SetRevisionAndLastModifiedIfNeeded(session, entity, state, propertyNames);
        }

        /// <summary>
        /// Non-Guid ids return before the session check, so no exception is raised for them.
        /// </summary>
        public override void OnDelete(object entity, object id, object[] state, string[] propertyNames, IType[] types)
        {
            Guid guid;
            if (!TryCastToGuid(id, out guid))
            {
                return;
            }
            ISession session;
            if (!SessionManager.TryGetCurrentSession(out session))
            {
                throw GetNoSessionAvailableException();
            }
            foreach (var listener in Listeners)
            {
                listener.OnDelete(session, entity, guid);
            }
        }

        private static void SetValue(object[] state, string[] propertyNames, string propertyToSet, object value)
        {
            var propertyIndex = Array.IndexOf(propertyNames, propertyToSet, 0);
            if (propertyIndex >= 0)
            {
                state[propertyIndex] = value;
            }
        }

        /// <summary>
        /// Copies the flushed entities into one array that every listener receives.
        /// </summary>
        public override void PostFlush(ICollection entities)
        {
            base.PostFlush(entities);
            var entitiesArray = new List<object>(entities.Cast<object>()).ToArray();
            foreach (var listener in Listeners)
            {
                listener.OnPostFlush(entitiesArray);
            }
        }

        public override void AfterTransactionCompletion(ITransaction tx)
        {
            // The revision is reset before the listeners are called.
            RevisionGenerator.ResetRevision();
            foreach (var listener in Listeners)
            {
                listener.AfterTransactionCompletion(tx);
            }
        }

        public override void OnCollectionRecreate(object collection, object key)
        {
            SetOwnerRevision(collection);
        }

        public override void OnCollectionRemove(object collection, object key)
        {
            SetOwnerRevision(collection);
        }

        public override void OnCollectionUpdate(object collection, object key)
        {
            SetOwnerRevision(collection);
        }

        /// <summary>
        /// The collection must be an IPersistentCollection or the cast throws; owners without
        /// IChangeableRevision are ignored, and the revision is set on the owner object itself
        /// rather than through a state array.
        /// </summary>
        private void SetOwnerRevision(object collection)
        {
            var colOwner = ((IPersistentCollection)collection).Owner as IChangeableRevision;
            if (colOwner == null)
            {
                return;
            }
            ISession session;
            if (!SessionManager.TryGetCurrentSession(out session))
            {
                throw GetNoSessionAvailableException();
            }
            colOwner.Revision = RevisionGenerator.GetOrInitRevision(session, colOwner);
        }

        private static InvalidOperationException GetNoSessionAvailableException()
        {
            var threadName = Thread.CurrentThread.Name;
            var threadId = Thread.CurrentThread.ManagedThreadId;
            return new InvalidOperationException($"No current session available. CurrentThread: {threadName}({threadId}).");
        }

        private static InvalidOperationException GetNoSessionAvailableException(object entity, object id)
        {
            var threadName = Thread.CurrentThread.Name;
            var threadId = Thread.CurrentThread.ManagedThreadId;
            return new InvalidOperationException($"No current session available. CurrentThread: {threadName}({threadId}). Entity: {entity}, Id: {id}.");
        }

        /// <summary>
        /// Only a boxed Guid matches; other id types, including strings holding a Guid, give false
        /// and Guid.Empty.
        /// </summary>
        private static bool TryCastToGuid(object obj, out Guid id)
        {
            if (obj is Guid)
            {
                id = (Guid)obj;
                return true;
            }
            id = Guid.Empty;
            return false;
        }
    }
}
