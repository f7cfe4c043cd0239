/*
 * Immutable pair of an integer id and a name, both set once by the constructor.
 */
namespace jalneLio.Service.Contracts.Data.Crm
{
    public class CrmBraratroFeatureInfo
    {
        public CrmBraratroFeatureInfo(int id, string name)
        {
            Id = id;
            Name = name;
        }

        public int Id { get; }

        public string Name { get; }
    }
}
