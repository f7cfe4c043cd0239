/*
 * POS-to-main transaction: its id, order id, optional guest id and order data as a string.
 */
using System;

namespace Quarimex.Server.Contracts.Data.Synchronize.PosToMain
{
    public class SentTransaction
    {
        public Guid Id { get; set; }
        public Guid OrderId { get; set; }
        public Guid? GuestId { get; set; }
        public string OrderData { get; set; }
    }
}
