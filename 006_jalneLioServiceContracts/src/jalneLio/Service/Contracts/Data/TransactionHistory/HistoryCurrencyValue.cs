/*
 * Amount paired with a currency name, held by a history parameter.
 */
namespace jalneLio.Service.Contracts.Data.TransactionHistory
{
    public sealed class HistoryCurrencyValue
    {
        public decimal Value { get; set; }
        public string CurrencyName { get; set; }
    }
}
