/*
 * Web promotion kind: none, discount or bonus, with zero meaning none.
 */
namespace jalneLio.Service.Contracts.Front.Data
{
    public enum BraratroWebPromotionType
    {
        None = 0,
        Discount = 1,
        Bonus = 2
    }
}
