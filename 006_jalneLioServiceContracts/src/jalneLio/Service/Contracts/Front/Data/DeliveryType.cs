/*
 * Delivery kind of an order: none, courier or pickup.
 */
namespace jalneLio.Service.Contracts.Front.Data
{
    public enum DeliveryType
    {
        None = 0,
        Courier = 1,
        Pickup = 2
    }
}
