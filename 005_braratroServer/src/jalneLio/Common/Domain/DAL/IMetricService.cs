/*
 * Metric hooks that mark a session as open and then as no longer open.
 */
namespace jalneLio.Common.Domain.DAL
{
    public interface IMetricService
    {
        void MarkOpenSession();

        void UnmarkOpenSession();
    }
}
