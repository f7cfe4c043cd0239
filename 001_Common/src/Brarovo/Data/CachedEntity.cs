using System;

namespace Brarovo.Data
{
    /// <summary>Entity kept in the client's cache.</summary>
    public abstract class CachedEntity : Entity
    {
        protected CachedEntity()
        {
        }

        protected CachedEntity(Guid id) : base(id)
        {
        }
    }
}
