/*
 * Data-contract-only request, with no protobuf attributes, carrying an external id and its type,
 * an optional track and card number, the organization and the acting user.
 */
using System;
using System.Runtime.Serialization;
using jalneLio.Service.Contracts.Front.Data;
using JetBrains.Annotations;

namespace jalneLio.Service.Contracts.Data.Guests
{
    [DataContract]
    public class ExternalIdActivationRequest
    {
        [DataMember(IsRequired = true)]
        [NotNull]
        public string ExternalId { get; set; }

        [DataMember(IsRequired = true)]
        public JalneLioExternalIdType ExternalIdType { get; set; }

        /// <summary>
        /// Required in the data contract yet allowed to hold null, so the element must be present
        /// even when it has no value.
        /// </summary>
        [DataMember(IsRequired = true)]
        [CanBeNull]
        public string Track { get; set; }

        [DataMember(IsRequired = true)]
        [CanBeNull]
        public string CardNumber { get; set; }

        [DataMember(IsRequired = true)]
        public Guid OrganizationId { get; set; }

        [DataMember(IsRequired = true)]
        [NotNull]
        public string User { get; set; }

        /// <summary>
        /// Log text labels ExternalId as phone and leaves out ExternalIdType and CardNumber.
        /// </summary>
        public override string ToString()
        {
            return $"phone:{ExternalId},track:{Track},org:{OrganizationId},user:{User}";
        }
    }
}
