/*
 * Named value for a history description, able to hold text, a number and a currency amount.
 */
namespace jalneLio.Service.Contracts.Data.TransactionHistory
{
    public sealed class HistoryParam
    {
        public string Key { get; set; }
        public string StringValue { get; set; }
        public decimal DecimalValue { get; set; }
        public HistoryCurrencyValue CurrencyValue { get; set; }
    }
}
