using System.Collections.Generic;
using System.Runtime.Serialization;

namespace jalneLio.Service.Contracts.Data
{
    /// <summary>
    /// Класс предназначен для инкапсуляции данных, содержащих связи пользователя между ресторанами, 
    /// сетями и филиалами юридических лиц.
    /// </summary>
    [DataContract]
    public class AdminsCompaniesData
    {
        /// <summary>
        /// Stores the passed list references as they are, with no null checks, so a null list stays
        /// null.
        /// </summary>
        public AdminsCompaniesData(IList<OrganizationForUiCache> organizations, IList<Network> networks,
            IList<SimplifiedLegalEntity> legalEntities, long organizationMaxRevision, long networkMaxRevision,
            long legalEntityMaxRevision, bool happyHourConditionTimeZoneSourceEnabled)
        {
            Organizations = organizations;
            Networks = networks;
            LegalEntities = legalEntities;
            // Each max revision is taken as given and is never checked against the items in its
            // list.
            OrganizationMaxRevision = organizationMaxRevision;
            NetworkMaxRevision = networkMaxRevision;
            LegalEntityMaxRevision = legalEntityMaxRevision;
            HappyHourConditionTimeZoneSourceEnabled = happyHourConditionTimeZoneSourceEnabled;
        }

        /// <summary>
        /// Список ресторанов.
        /// </summary>
        [DataMember]
        public IList<OrganizationForUiCache> Organizations { get; set; }

        /// <summary>
        /// Список сетей.
        /// </summary>
        [DataMember]
        public IList<Network> Networks { get; set; }

        /// <summary>
        /// Список филиалов юридических лиц, привязанных к ресторанам выбранного контрагента,
        /// без их транзакций.
        /// </summary>
        [DataMember]
        public IList<SimplifiedLegalEntity> LegalEntities { get; set; }

        /// <summary>
        /// Максимальная ревизия среди всех ресторанов выбранного контрагента.
        /// </summary>
        [DataMember]
        public long OrganizationMaxRevision { get; set; }

        /// <summary>
        /// Максимальная ревизия среди всех сетей выбранного контрагента.
        /// </summary>
        [DataMember]
        public long NetworkMaxRevision { get; set; }

        /// <summary>
        /// Максимальная ревизия среди всех филиалов юридических лиц выбранного контрагента.
        /// </summary>
        [DataMember]
        public long LegalEntityMaxRevision { get; set; }

        /// <summary>
        /// Включён ли выбор часового источника в условии акции "Счастливые часы"
        /// </summary>
        [DataMember]
        public bool HappyHourConditionTimeZoneSourceEnabled { get; set; }
    }
}
