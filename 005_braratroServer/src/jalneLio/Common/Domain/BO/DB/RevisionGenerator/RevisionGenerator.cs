using System;
using NHibernate;

namespace jalneLio.Common.Domain.BO.DB.RevisionGenerator
{
    /// <summary>
    /// Ревизия изменений: одно значение на транзакцию, берётся из последовательности БД при первом изменении
    /// и сбрасывается по завершении транзакции.
    /// </summary>
    public static class RevisionGenerator
    {
        public const string SequenceName = "revision_seq";

        [ThreadStatic]
        private static long? currentRevision;

        public static long GetOrInitRevision(ISession session, IChangeableRevision entity)
        {
            if (currentRevision.HasValue)
            {
                return currentRevision.Value;
            }

            // Запрос идёт мимо механизма запросов NHibernate: метод вызывается из интерсептора во время flush.
            using (var command = session.Connection.CreateCommand())
            {
                command.CommandText = ((NHibernate.Engine.ISessionFactoryImplementor)session.SessionFactory).Dialect.GetSequenceNextValString(SequenceName);
                session.GetCurrentTransaction()?.Enlist(command);
                currentRevision = Convert.ToInt64(command.ExecuteScalar());
            }
            return currentRevision.Value;
        }

        public static void ResetRevision()
        {
            currentRevision = null;
        }
    }
}
