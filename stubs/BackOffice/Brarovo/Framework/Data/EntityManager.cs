// Stand-in for the back-office host (not rebuilt here): the in-memory entity store, seeded from BackOfficeData.json
// (shipped beside the program); UpdatePluginSettings stores into it.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Brarovo.Data;
using Brarovo.Framework.Common;
using Newtonsoft.Json.Linq;

namespace Brarovo.Framework.Data
{
    public class EntityManager
    {
        public static readonly EntityManager INSTANCE = new EntityManager(
            Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "BackOfficeData.json"));

        readonly List<PersistedEntity> _entities = new List<PersistedEntity>();

        EntityManager(string dataFile)
        {
            Seed = JObject.Parse(File.ReadAllText(dataFile));
            _entities.AddRange(Seed["Products"].ToObject<List<Product>>());
            _entities.AddRange(Seed["ProductScales"].ToObject<List<ProductScale>>());
        }

        internal JObject Seed { get; }

        public List<T> GetAll<T>() where T : PersistedEntity
        {
            lock (_entities)
            {
                return _entities.OfType<T>().ToList();
            }
        }

        public List<T> GetAllNotDeleted<T>() where T : PersistedEntity
        {
            return GetAll<T>().Where(e => !e.Deleted).ToList();
        }

        internal void Store(PersistedEntity entity)
        {
            lock (_entities)
            {
                var index = _entities.FindIndex(e => e.GetType() == entity.GetType() && e.Id == entity.Id);
                if (index < 0)
                {
                    _entities.Add(entity);
                }
                else
                {
                    _entities[index] = entity;
                }
            }
        }
    }
}
