/*
 * Application kinds, with explicit numeric values fixed.
 */
namespace jalneLio.Service.Contracts.Data.ApplicationMarket.Ui
{
    public enum ApplicationType
    {
        Plugin = 0,
        Service = 1
    }
}
