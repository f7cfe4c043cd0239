/*
 * Asks to change one task's SessionType. Protobuf nests it under ScheduledTaskRequest tag 400, and
 * its optional field keeps the enum value given to the constructor.
 */
using System.Runtime.Serialization;
using ProtoBuf;
using jalneLio.Common.Enums;

namespace jalneLio.Service.Contracts.Data.ScheduledTask.Requests
{
	[DataContract]
	[ProtoContract]
	public sealed class SetSessionTypeRequest : ScheduledTaskRequest
	{
		// Необходим для протобафа.
		private SetSessionTypeRequest () { }

		public SetSessionTypeRequest ( int taskId, SessionType sessionType, string userName ) : base ( taskId, userName )
		{
			SessionType = sessionType;
		}

		[DataMember]
		[ProtoMember( 1 )]
		public SessionType SessionType { get; private set; }
	}
}
