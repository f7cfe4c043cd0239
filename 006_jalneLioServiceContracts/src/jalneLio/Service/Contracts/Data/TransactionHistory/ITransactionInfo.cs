/*
 * Marker interface for transaction info types; it declares no members.
 */
namespace jalneLio.Service.Contracts.Data.TransactionHistory
{
    public interface ITransactionInfo
    {
    }
}
