/*
 * Asks for one operation without naming a task, together with the requesting user name. It doesn't
 * derive from ScheduledTaskRequest, so its protobuf tags 1 and 99 form a message of their own.
 */
using System.Runtime.Serialization;
using ProtoBuf;

namespace jalneLio.Service.Contracts.Data.ScheduledTask.Requests
{
	[DataContract]
	[ProtoContract]
	public sealed class ChangeTasksStatusesRequest
	{
		// Необходим для протобафа.
		private ChangeTasksStatusesRequest () { }

		public ChangeTasksStatusesRequest ( ScheduledTaskOperationType operationType, string userName )
		{
			UserName = userName;
			OperationType = operationType;
		}

		[DataMember( IsRequired = true )]
		[ProtoMember( 1, IsRequired = true )]
		public ScheduledTaskOperationType OperationType { get; set; }
		[DataMember( IsRequired = true )]
		[ProtoMember( 99, IsRequired = true )]
		public string UserName { get; private set; }
	}
}
