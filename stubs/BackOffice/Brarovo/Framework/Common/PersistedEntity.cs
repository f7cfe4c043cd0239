// Stand-in for the back-office host (not rebuilt here): an entity kept in the host's store.
using System;

namespace Brarovo.Framework.Common
{
    public abstract class PersistedEntity
    {
        public Guid Id { get; set; }

        public bool Deleted { get; set; }
    }
}
