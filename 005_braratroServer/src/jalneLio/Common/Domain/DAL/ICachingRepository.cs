/*
 * Repository with a cache that can be reset.
 */
namespace jalneLio.Common.Domain.DAL
{
    public interface ICachingRepository
    {
        void Reset();
    }
}
