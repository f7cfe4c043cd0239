/*
 * Asks for a task's progress by an external id held as a string, plus the user name.
 */
using System.Runtime.Serialization;
using ProtoBuf;

namespace jalneLio.Service.Contracts.Data.ScheduledTask.Requests
{
	[DataContract]
	[ProtoContract]
	public sealed class GetTaskProgressRequest
	{
		// Необходим для протобафа.
		private GetTaskProgressRequest () { }

		public GetTaskProgressRequest( string externalId, string userName )
		{
			ExternalId = externalId;
			UserName = userName;
		}

		/// <summary>
		/// Converts the numeric id to text and delegates, so 42 becomes "42", and both constructors
		/// yield the same string field.
		/// </summary>
		public GetTaskProgressRequest( long externalId, string userName )
			: this( externalId.ToString(), userName )
		{ }

		[DataMember( IsRequired = true )]
		[ProtoMember( 1, IsRequired = true )]
		public string ExternalId { get; private set; }

		[DataMember( IsRequired = true )]
		[ProtoMember( 99, IsRequired = true )]
		public string UserName { get; private set; }

	}
}
