/*
 * Holds two licensing data contracts. CrmLicenseInfo describes the modules and cloud flag known
 * for a CRM id, while License pairs a short company id with integer module ids.
 */
using System;
using System.Runtime.Serialization;

namespace jalneLio.Service.Contracts.Data.License
{
    [DataContract]
    public class CrmLicenseInfo
    {
        [DataMember]
        public string CrmId { get; set; }

        [DataMember]
        public LicenseModule[] LicenseModules { get; set; }

        /// <summary>
        /// Kept next to the module objects as a separate list of string ids.
        /// </summary>
        [DataMember]
        public string[] AllLicenseModuleIds { get; set; }

        [DataMember]
        public bool IsCloud { get; set; }

        /// <summary>
        /// Nullable, so an absent value is carried as null rather than as an empty Guid.
        /// </summary>
        [DataMember]
        public Guid? UocId { get; set; }
    }

    [DataContract]
    public class License
    {
        [DataMember]
        public short CompanyId { get; set; }

        [DataMember]
        public int[] LicenseModules { get; set; }
    }
}
