/*
 * Entity with a read-only revision number; IChangeableRevision adds the setter.
 */
namespace jalneLio.Common.Domain.BO.DB
{
    public interface IRevisionEntity
    {
        long Revision { get; }
    }
}
