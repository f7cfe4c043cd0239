using System;

namespace Brarovo.Data
{
    /// <summary>Base of the data model's entities: an entity is known by its id.</summary>
    public abstract class Entity
    {
        protected Entity()
        {
        }

        protected Entity(Guid id)
        {
            Id = id;
        }

        public Guid Id { get; set; }
    }
}
