using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace jalneLio.Service.Contracts.Data.Mobile
{
    /// <summary>
    /// Mobile app settings for one organization or network. Colors are plain strings, and nothing
    /// in this contract checks their format.
    /// </summary>
    [DataContract]
    public class MidaRexMobileSettings
    {
        public MidaRexMobileSettings()
        {
            // Actions starts as an empty list, so code that builds settings can add to it
            // directly. DataContractSerializer does not run this constructor when it deserializes.
            // Actions then comes only from the message and is null if sent as nil.
            Actions = new List<MidaRexMobileMarketingAction>();
        }

        /// <summary>
        /// Тип обслуживания
        /// </summary>
        [DataMember(IsRequired = true)]
        public MidaRexMobileServiceType ServiceType { get; set; }

        /// <summary>
        /// Id организации или сети
        /// </summary>
        [DataMember(IsRequired = true)]
        public Guid OrganizationOrNetworkId { get; set; }

        /// <summary>
        /// Описание организации
        /// </summary>
        [DataMember(IsRequired = true)]
        public string Description { get; set; }

        /// <summary>
        /// Ссылка на картинку в карусели
        /// </summary>
        [DataMember(IsRequired = true)]
        public string ImageUrl { get; set; }

        /// <summary>
        /// Ссылка на картинку логотипа
        /// </summary>
        [DataMember(IsRequired = true)]
        public string LogoUrl { get; set; }

        /// <summary>
        /// Ссылка на политику конфидициональности
        /// </summary>
        [DataMember(IsRequired = true)]
        public string PrivacyPolicy { get; set; }

        /// <summary>
        /// Статус работы СМС верификации
        /// </summary>
        [DataMember(IsRequired = true)]
        public bool IsSmsVerificationEnabled { get; set; }

        /// <summary>
        /// Список акций
        /// </summary>
        [DataMember(IsRequired = true)]
        public List<MidaRexMobileMarketingAction> Actions { get; set; }

        /// <summary>
        /// Цвет фона (255, 255, 255)
        /// </summary>
        [DataMember(IsRequired = true)]
        public string BackgroundColor { get; set; }
        
        /// <summary>
        /// Цвет Ап бара и кнопок статистика/карта ((63, 81, 181))
        /// </summary>
        [DataMember(IsRequired = true)]
        public string HeaderColor { get; set; }
        
        /// <summary>
        /// Цвет нижней панели навигации (63, 81, 181)
        /// </summary>
        [DataMember(IsRequired = true)]
        public string NavigationPanelColor { get; set; }

        /// <summary>
        /// Цвет активных элементов (63, 81, 181)
        /// </summary>
        [DataMember(IsRequired = true)]
        public string ActiveElementsColor { get; set; }
        
        /// <summary>
        /// Цвет неактивных кнопок  (195, 199, 212) 
        /// </summary>
        [DataMember(IsRequired = true)]
        public string UnselectedButtonColor { get; set; }
        
        /// <summary>
        /// Цвет разделителей (158, 158, 158)
        /// </summary>
        [DataMember(IsRequired = true)]
        public string HrColor { get; set; }
        
        /// <summary>
        /// Цвет основного текста (0, 0)
        /// </summary>
        [DataMember(IsRequired = true)]
        public string FontColor { get; set; }
    }
}
