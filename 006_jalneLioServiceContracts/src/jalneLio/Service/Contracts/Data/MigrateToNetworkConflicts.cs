using System.Collections.Generic;
using System.Runtime.Serialization;

namespace jalneLio.Service.Contracts.Data
{
    /// <summary>
    ///     Есть конфликты в любом случае. Смысл состоит в том что
    /// - они должны быть разрешены в случае совмещения сети и организаций
    /// - они должны быть проигнорированы в случае создания сети
    /// - при удачном или не очень присоединении, где нужно ответить на вопрос да конфликты остаются при отказе - исчезают
    /// </summary>
    [DataContract]
    public class MigrateToNetworkConflicts
    {
        /// <summary>
        /// Sum of all four conflict lists. A null anonymous list counts as zero, but any other null
        /// list throws a NullReferenceException.
        /// </summary>
        public int ConflictsCount
        {
            get { return this.GuestTrackConflicts.Count + (this.AnonymousGuestTrackConflicts?.Count ?? 0) + this.CounteragentConflicts.Count + this.CertificateNumberConflicts.Count; }
        }

        [DataMember(IsRequired = true)]
        public IList<GuestTrackConflict> GuestTrackConflicts { get; set; } = new List<GuestTrackConflict>(0);

        /// <summary>
        /// The only optional list, so a payload without it leaves the list null. ConflictsCount
        /// allows for that.
        /// </summary>
        [DataMember(IsRequired = false)]
        public IList<AnonymousGuestTrackConflict> AnonymousGuestTrackConflicts { get; set; } = new List<AnonymousGuestTrackConflict>(0);

        [DataMember(IsRequired = true)]
        public IList<string> CertificateNumberConflicts { get; set; } = new List<string>(0);

        /// <summary>
        /// эти контрагенты могут кофликтовать с контрагентами в сети
        /// </summary>
        [DataMember(IsRequired = true)]
        public IList<string> CounteragentConflicts { get; set; } = new List<string>(0);
    }
}
