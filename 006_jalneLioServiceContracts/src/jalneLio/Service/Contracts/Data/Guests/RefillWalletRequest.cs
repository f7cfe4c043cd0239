/*
 * Request to add a decimal sum to one wallet of a login entry within an organization, with a
 * comment and the acting user. Values are set only by the constructor or by serializers through
 * private setters, and the user name sits at protobuf field 99.
 */
using System;
using System.Runtime.Serialization;
using JetBrains.Annotations;
using ProtoBuf;

namespace jalneLio.Service.Contracts.Data.Guests
{
    [DataContract]
    [ProtoContract]
    public class RefillWalletRequest
    {
        private RefillWalletRequest()
        {
        }

        public RefillWalletRequest(Guid organizationId, Guid loginEntryId, Guid walletId, decimal sum, string comment, [NotNull] string userName)
        {
            // Sum is not range-checked here, so zero or negative amounts pass through unchanged.
            Sum = sum;
            OrganizationId = organizationId;
            LoginEntryId = loginEntryId;
            WalletId = walletId;
            Comment = comment;
            UserName = userName;
        }

        [DataMember(IsRequired = true)]
        [ProtoMember(1, IsRequired = true)]
        public decimal Sum { get; private set; }

        [DataMember(IsRequired = true)]
        [ProtoMember(2, IsRequired = true)]
        public Guid OrganizationId { get; private set; }

        [DataMember(IsRequired = true)]
        [ProtoMember(3, IsRequired = true)]
        public Guid LoginEntryId { get; private set; }

        [DataMember(IsRequired = true)]
        [ProtoMember(4, IsRequired = true)]
        public Guid WalletId { get; private set; }

        /// <summary>
        /// Required in both encodings; the constructor copies whatever comment is passed without a
        /// check, so callers must supply one.
        /// </summary>
        [DataMember(IsRequired = true)]
        [ProtoMember(5, IsRequired = true)]
        [NotNull]
        public string Comment { get; private set; }
        
        [DataMember(IsRequired = true)]
        [ProtoMember(99, IsRequired = true)]
        [NotNull]
        public string UserName { get; private set; }
    }
}
