/*
 * Gathers a guest's personal info with cards, wallets, and selected and available categories into
 * one response. Only Guest is required; the collections may be absent.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using jalneLio.Service.Contracts.Data.Guests;
using jalneLio.Service.Contracts.Front.Data;
using JetBrains.Annotations;
using ProtoBuf;

namespace jalneLio.Service.Contracts.Data.Guests
{
    [DataContract]
    [ProtoContract]
    public class GuestDetails
    {
        [DataMember(IsRequired = true, Name = "guest")]
        [ProtoMember(1, IsRequired = true)]
        public DaldeZaPrivateGuestInfo Guest { get; set; }

        /// <summary>
        /// Optional collections stay null when omitted, so consumers cannot assume an empty
        /// collection.
        /// </summary>
        [DataMember(IsRequired = false, Name = "cards")]
        [ProtoMember(2, IsRequired = false)]
        public IReadOnlyCollection<GuestCardInfo> Cards { get; set; }

        [DataMember(IsRequired = false, Name = "userWallets")]
        [ProtoMember(3, IsRequired = false)]
        public IReadOnlyCollection<UserWallet> UserWallets { get; set; }

        [DataMember(IsRequired = false, Name = "selectedCategories")]
        [ProtoMember(4, IsRequired = false)]
        public IReadOnlyCollection<GuestCategory> SelectedCategories { get; set; }

        [DataMember(IsRequired = false, Name = "availableCategories")]
        [ProtoMember(5, IsRequired = false)]
        public IReadOnlyCollection<GuestCategory> AvailableCategories { get; set; }
    }
}
