/*
 * Entity with a struct key, id generation and a creation hook.
 */
using NHibernate;

namespace jalneLio.Common.Domain.BO.DB
{
    public interface IEntity<TKey> where TKey : struct
    {
        TKey Id { get; }

        void GenerateIdIfEmpty();

        void OnCreated(ISession session);
    }
}
