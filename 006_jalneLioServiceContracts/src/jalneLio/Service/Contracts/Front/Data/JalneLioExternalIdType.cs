/*
 * Kind of external guest id: phone or card.
 */
namespace jalneLio.Service.Contracts.Front.Data
{
    public enum JalneLioExternalIdType
    {
        Phone = 0,
        Card = 1
    }
}
