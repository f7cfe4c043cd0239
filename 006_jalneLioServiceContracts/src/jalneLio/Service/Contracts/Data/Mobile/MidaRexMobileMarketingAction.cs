using System;
using System.Runtime.Serialization;

namespace jalneLio.Service.Contracts.Data.Mobile
{
    /// <summary>
    /// Marketing action shown in the mobile app. Every member is required, so
    /// DataContractSerializer rejects a message that lacks any of these elements. PeriodFrom and
    /// PeriodTo may still arrive as nil, because IsRequired only demands that the element is
    /// present.
    /// </summary>
    [DataContract]
    public class MidaRexMobileMarketingAction
    {
        /// <summary>
        /// Id маркетинговой акции
        /// </summary>
        [DataMember(IsRequired = true)]
        public Guid Id { get; set; }

        /// <summary>
        /// Название маркетинговой акции
        /// </summary>
        [DataMember(IsRequired = true)]
        public string Name { get; set; }

        /// <summary>
        /// Описание Маркетинговой акции
        /// </summary>
        [DataMember(IsRequired = true)]
        public string Description { get; set; }

        /// <summary>
        /// Техническая информация
        /// </summary>
        [DataMember(IsRequired = true)]
        public string TechInfo { get; set; }

        /// <summary>
        /// Дата начала
        /// </summary>
        [DataMember(IsRequired = true)]
        public DateTime? PeriodFrom { get; set; }

        /// <summary>
        /// Дата окончания
        /// </summary>
        [DataMember(IsRequired = true)]
        public DateTime? PeriodTo { get; set; }

        /// <summary>
        /// Ссылка на картинку
        /// </summary>
        [DataMember(IsRequired = true)]
        public string ImageUrl { get; set; }

        /// <summary>
        /// Ссылка на маленькую картинку
        /// </summary>
        [DataMember(IsRequired = true)]
        public string SmallImageUrl { get; set; }
    }
}
