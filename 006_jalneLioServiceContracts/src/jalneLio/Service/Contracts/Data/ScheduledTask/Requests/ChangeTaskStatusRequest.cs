/*
 * Asks for an operation on one scheduled task. TaskId and UserName live in ScheduledTaskRequest,
 * and protobuf nests OperationType under base tag 500, so its tag 1 doesn't clash.
 */
using System.Runtime.Serialization;
using ProtoBuf;

namespace jalneLio.Service.Contracts.Data.ScheduledTask.Requests
{
	[DataContract]
	[ProtoContract]
	public sealed class ChangeTaskStatusRequest : ScheduledTaskRequest
	{
		// Необходим для протобафа.
		private ChangeTaskStatusRequest () { }

		public ChangeTaskStatusRequest ( int taskId, ScheduledTaskOperationType operationType, string userName ) : base ( taskId, userName )
		{
			OperationType = operationType;
		}

		[DataMember( IsRequired = true )]
		[ProtoMember( 1, IsRequired = true )]
		public ScheduledTaskOperationType OperationType { get; private set; }
	}
}
