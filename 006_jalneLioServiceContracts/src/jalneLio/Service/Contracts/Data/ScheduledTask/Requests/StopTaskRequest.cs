/*
 * Asks to stop a task, with an optional TaskId and a user name. It stands alone rather than
 * deriving from ScheduledTaskRequest, and neither field is required.
 */
using System.Runtime.Serialization;
using ProtoBuf;

namespace jalneLio.Service.Contracts.Data.ScheduledTask.Requests
{
	[DataContract]
	[ProtoContract]
	public sealed class StopTaskRequest
	{
		// Необходим для протобафа.
		private StopTaskRequest () { }

		public StopTaskRequest( int? taskId, string userName )
		{
			TaskId = taskId;
			UserName = userName;
		}

		[DataMember]
		[ProtoMember( 1 )]
		public int? TaskId { get; private set; }

		[DataMember]
		[ProtoMember( 2 )]
		public string UserName { get; private set; }
	}
}
