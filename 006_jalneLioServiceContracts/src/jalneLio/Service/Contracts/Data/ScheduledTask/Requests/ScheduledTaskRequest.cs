/*
 * Base for requests that target one task by int id and name the user. protobuf-net writes each
 * registered subtype's own fields inside a nested message under its ProtoInclude tag, 100 to 600.
 */
using System.Runtime.Serialization;
using ProtoBuf;

namespace jalneLio.Service.Contracts.Data.ScheduledTask.Requests
{
	/// <summary>
	/// A new subtype needs its own unused ProtoInclude tag here to be serialized through this base.
	/// </summary>
	[DataContract]
	[ProtoContract]
	[ProtoInclude( 100, typeof( SetTaskPriorityRequest ) )]
	[ProtoInclude( 200, typeof( SetBatchSizeRequest ) )]
	[ProtoInclude( 300, typeof( SetWaitLockTimeoutRequest ) )]
	[ProtoInclude( 400, typeof( SetSessionTypeRequest ) )]
	[ProtoInclude( 500, typeof( ChangeTaskStatusRequest ) )]
	[ProtoInclude( 600, typeof( RunTaskRequest ) )]
	public class ScheduledTaskRequest
	{
		// Необходим для протобафа.
		protected ScheduledTaskRequest () { }

		public ScheduledTaskRequest ( int taskId, string userName )
		{
			TaskId = taskId;
			UserName = userName;
		}

		[DataMember( IsRequired = true )]
		[ProtoMember( 1, IsRequired = true )]
		public int TaskId { get; private set; }

		[DataMember( IsRequired = true )]
		[ProtoMember( 2, IsRequired = true )]
		public string UserName { get; private set; }
	}
}
