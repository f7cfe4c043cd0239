/*
 * Request to save one guest's info for an organization or network, with optional categories, a
 * culture, the source of the change and the acting user. Categories travel inside a private nested
 * wrapper at protobuf field 3 and are read back through the Categories property. Because of the
 * wrapper, a null array (no wrapper) and an empty array (wrapper with no elements) stay distinct
 * on the wire.
 */
using System;
using System.Runtime.Serialization;
using jalneLio.Common.Enums;
using JetBrains.Annotations;
using ProtoBuf;

namespace jalneLio.Service.Contracts.Data.Guests
{
    [DataContract]
    [ProtoContract]
    public sealed class SaveGuestInfoRequest
    {
        /// <summary>
        /// The wrapper is also a data member, so the data contract carries the categories inside it
        /// rather than through the ignored Categories property.
        /// </summary>
        [DataMember]
        [ProtoMember(3)]
        private GuestCategoriesProtobufWrapper categoriesWrapper;

        private SaveGuestInfoRequest()
        {
        }

        public SaveGuestInfoRequest(DaldeZaPrivateGuestInfo guestInfo, Guid organizationOrNetworkId, [NotNull] string userName,
            [CanBeNull] GuestCategory[] categories, string culture, SourceOfChange sourceOfChange)
        {
            GuestInfo = guestInfo;
            OrganizationOrNetworkId = organizationOrNetworkId;
            UserName = userName;
            // Null categories leave no wrapper, so Categories reads back null; an empty array
            // still creates a wrapper, so it reads back empty.
            categoriesWrapper = categories == null ? null : new GuestCategoriesProtobufWrapper(categories);
            Culture = culture;
            SourceOfChange = sourceOfChange;
        }

        [DataMember(IsRequired = true)]
        [ProtoMember(1, IsRequired = true)]
        public DaldeZaPrivateGuestInfo GuestInfo { get; private set; }

        [DataMember(IsRequired = true)]
        [ProtoMember(2, IsRequired = true)]
        public Guid OrganizationOrNetworkId { get; private set; }

        /// <summary>
        /// Returns null when the wrapper is absent, otherwise the wrapped array.
        /// </summary>
        [CanBeNull]
        [IgnoreDataMember]
        [ProtoIgnore]
        public GuestCategory[] Categories => categoriesWrapper?.Categories;

        [DataMember]
        [ProtoMember(4)]
        [CanBeNull]
        public string Culture { get; private set; } = null;

        [DataMember(IsRequired = true)]
        [ProtoMember(5, IsRequired = true)]
        public SourceOfChange SourceOfChange { get; private set; }

        [DataMember(IsRequired = true)]
        [ProtoMember(99, IsRequired = true)]
        [NotNull]
        public string UserName { get; private set; }

        /// <summary>
        /// Private nested type whose presence on the wire marks whether categories were given at
        /// all.
        /// </summary>
        [DataContract]
        [ProtoContract]
        private sealed class GuestCategoriesProtobufWrapper
        {
            /// <summary>
            /// Starts from an empty array, so a wrapper deserialized with no category elements
            /// yields an empty array rather than null.
            /// </summary>
            private GuestCategoriesProtobufWrapper()
            {
                Categories = Array.Empty<GuestCategory>();
            }

            public GuestCategoriesProtobufWrapper(GuestCategory[] categories)
            {
                Categories = categories;
            }

            [DataMember(IsRequired = true)]
            [ProtoMember(1, IsRequired = true)]
            [NotNull]
            public GuestCategory[] Categories { get; private set; }
        }
    }
}
