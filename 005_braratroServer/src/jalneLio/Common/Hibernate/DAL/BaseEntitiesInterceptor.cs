using NHibernate;

namespace jalneLio.Common.Hibernate.DAL
{
    /// <summary>
    /// Общий предок интерсепторов сессий HibernateSessionManager.
    /// </summary>
    public abstract class BaseEntitiesInterceptor : EmptyInterceptor
    {
    }
}
