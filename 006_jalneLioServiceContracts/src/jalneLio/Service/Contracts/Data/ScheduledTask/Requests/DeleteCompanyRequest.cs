/*
 * Asks for a scheduled deletion of one organization or network by id. It records the user name and
 * a byte priority that defaults to 5 when the caller leaves it out.
 */
using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace jalneLio.Service.Contracts.Data.ScheduledTask.Requests
{
	[DataContract]
	[ProtoContract]
	public sealed class DeleteCompanyRequest
	{
		private DeleteCompanyRequest () { } // Необходим для протобафа.

		public DeleteCompanyRequest ( Guid organizationOrNetworkId, string userName, byte taskPriority = 5 )
		{
			OrganizationOrNetworkId = organizationOrNetworkId;
			TaskPriority = taskPriority;
			UserName = userName;
		}

		/// <summary>
		/// Marked required for both serializers, as is UserName; TaskPriority is optional.
		/// </summary>
		[DataMember( IsRequired = true )]
		[ProtoMember( 1, IsRequired = true )]
		public Guid OrganizationOrNetworkId { get; private set; }

		[DataMember]
		[ProtoMember( 2 )]
		public byte TaskPriority { get; private set; }

		[DataMember( IsRequired = true )]
		[ProtoMember( 99, IsRequired = true )]
		public string UserName { get; private set; }
	}
}
