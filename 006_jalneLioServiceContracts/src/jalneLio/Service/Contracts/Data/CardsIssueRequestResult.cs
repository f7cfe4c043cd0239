using System;
using System.Runtime.Serialization;

namespace jalneLio.Service.Contracts.Data
{
    #region CardsIssueRequestResult

    /// <summary>
    /// Заявка на выпуск карт.
    /// </summary>
    [DataContract]
    public class CardsIssueRequestResult
    {
        /// <summary>
        /// Id
        /// </summary>
        [DataMember(IsRequired = true)]
        public Guid Id { get; set; }

        /// <summary>
        /// Статус.
        /// </summary>
        [DataMember(IsRequired = true)]
        public CardsIssueRequestStatus Status { get; set; }

        /// <summary>
        /// Юридическое лицо, для которого выпускаются карты.
        /// </summary>
        [DataMember(IsRequired = true)]
        public LegalEntity LegalEntity { get; set; }

        /// <summary>
        /// Количество карт.
        /// </summary>
        [DataMember(IsRequired = true)]
        public long Quantity { get; set; }

        /// <summary>
        /// Начало диапазона карт. По умолчанию null - не установлен.
        /// </summary>
        [DataMember(IsRequired = true)]
        public long? RangeBegining { get; set; }

        /// <summary>
        /// Дата заказа.
        /// </summary>
        [DataMember(IsRequired = true)]
        public DateTime WhenRequested { get; set; }

        /// <summary>
        /// Дата, до которой нужны карты.
        /// </summary>
        [DataMember(IsRequired = true)]
        public DateTime ExpirationDate { get; set; }
    }

    #endregion
}
