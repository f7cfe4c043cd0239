/*
 * Holds counter recalculation options: two optional hours and a staged-recalculation flag. The
 * hours are not range-checked here.
 */
using System.Runtime.Serialization;

namespace jalneLio.Service.Contracts.Data.Settings
{
    [DataContract]
    public class RecalculateCountersSettings
    {
        [DataMember(IsRequired = false)]
        public int? CountersRecalculateHour { get; set; }

        [DataMember(IsRequired = false)]
        public int? NotRecalculatedNotifyHour { get; set; }

        [DataMember(IsRequired = false)]
        public bool UseStagedRecalculate { get; set; }
    }
}
