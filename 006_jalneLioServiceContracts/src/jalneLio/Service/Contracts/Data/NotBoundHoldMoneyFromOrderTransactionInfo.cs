using System;
using System.Runtime.Serialization;

namespace jalneLio.Service.Contracts.Data
{
    /// <summary>
    /// Summary of hold-money transactions from orders not yet bound, together with the organization
    /// and campaign they belong to.
    /// </summary>
    [DataContract]
    public sealed class NotBoundHoldMoneyFromOrderTransactionInfo
    {
        [DataMember]
        public Guid Id { get; set; }

        [DataMember]
        public string OrganizationName { get; set; }

        /// <summary>
        /// Number of matching transactions. No member here is marked required, so a missing count
        /// reads as 0 and a missing Guid reads as Guid.Empty.
        /// </summary>
        [DataMember]
        public int TransactionsCount { get; set; }

        /// <summary>
        /// нужен для авторизации, если транзакций нет, то не будет и кампании и если кампании не будет, нечего и орги выдавать
        /// </summary>
        [DataMember]
        public Guid OrganizationId { get; set; }

        /// <summary>
        ///     Administrator's email that is contained in an administrator's profile
        /// </summary>
        /// <remarks>
        ///     Several organizations can use the same administrator email for sync
        /// </remarks>
        [DataMember]
        public string AdministratorEmail { get; set; }

        /// <summary>
        /// для авторизации
        /// </summary>
        [DataMember]
        public Guid MarketingCampaignId { get; set; }

        [DataMember]
        public string MarketingCampaignName { get; set; }

        /// <summary>
        /// Ревизия нужна для того, чтобы можно было его проверить в блокирующей транзакции. Получается что сделать обновления в блокирующей транзакции нельзя, нужно это делать отдельным запросом
        /// </summary>
        [DataMember]
        public long Revision { get; set; }
    }
}
