/*
 * One transaction history entry: a description format with its parameters, the operation time and
 * place, plus the transaction's runtime Type.
 */
using System;

namespace jalneLio.Service.Contracts.Data.TransactionHistory
{
    public sealed class HistoryItem : ITransactionInfo
    {
        public Type TransactionType { get; set; }
        public string DescriptionFormat { get; set; }
        public HistoryParam[] DescriptionParams { get; set; }
        public DateTime OperationTime { get; set; }
        public string Place { get; set; }
    }
}
