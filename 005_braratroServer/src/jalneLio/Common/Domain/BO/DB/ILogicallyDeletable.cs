/*
 * Entity that carries an IsDeleted flag for logical deletion.
 */
namespace jalneLio.Common.Domain.BO.DB
{
    public interface ILogicallyDeletable
    {
        bool IsDeleted { get; }
    }
}
