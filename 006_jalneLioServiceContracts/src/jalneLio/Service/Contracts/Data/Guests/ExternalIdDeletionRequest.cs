/*
 * Data-contract request to remove a phone for an organization given by its external id, with the
 * acting user; all three strings are required.
 */
using System.Runtime.Serialization;
using JetBrains.Annotations;

namespace jalneLio.Service.Contracts.Data.Guests
{
    [DataContract]
    public class ExternalIdDeletionRequest
    {
        [DataMember(IsRequired = true)]
        [NotNull]
        public string Phone { get; set; }

        [DataMember(IsRequired = true)]
        [NotNull]
        public string OrganizationExternalId { get; set; }

        [DataMember(IsRequired = true)]
        [NotNull]
        public string User { get; set; }

        /// <summary>
        /// Formats all three fields as labelled pairs for log output.
        /// </summary>
        public override string ToString()
        {
            return $"phone:{Phone},org:{OrganizationExternalId},user:{User}";
        }
    }
}
