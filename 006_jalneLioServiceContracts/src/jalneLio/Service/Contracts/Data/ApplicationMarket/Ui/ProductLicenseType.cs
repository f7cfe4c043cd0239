/*
 * License kinds, with explicit numeric values fixed.
 */
namespace jalneLio.Service.Contracts.Data.ApplicationMarket.Ui
{
    public enum ProductLicenseType
    {
        Subscription = 0,
        Perpetual = 1
    }
}
