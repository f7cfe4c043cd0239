/*
 * Asks for a scheduled guest deletion for one organization or network in a given DeleteGuestsMode,
 * with the requesting user name. All three fields are required for both serializers.
 */
using System;
using System.Runtime.Serialization;
using ProtoBuf;
using jalneLio.Service.Contracts.Data.Guests;

namespace jalneLio.Service.Contracts.Data.ScheduledTask.Requests
{
	[DataContract]
	[ProtoContract]
	public sealed class DeleteGuestsTaskRequest
	{
		/// <summary>
		/// This constructor is public, unlike in the other requests here, so any code can also
		/// build an empty instance with default values.
		/// </summary>
		public DeleteGuestsTaskRequest () { } // Необходим для протобафа.

		public DeleteGuestsTaskRequest ( Guid organizationOrNetworkId, DeleteGuestsMode mode, string userName )
		{
			OrganizationOrNetworkId = organizationOrNetworkId;
			Mode = mode;
			UserName = userName;
		}

		[DataMember( IsRequired = true )]
		[ProtoMember( 1, IsRequired = true )]
		public Guid OrganizationOrNetworkId { get; private set; }

		[DataMember( IsRequired = true )]
		[ProtoMember( 2, IsRequired = true )]
		public DeleteGuestsMode Mode { get; private set; }

		[DataMember( IsRequired = true )]
		[ProtoMember( 99, IsRequired = true )]
		public string UserName { get; private set; }
	}
}
