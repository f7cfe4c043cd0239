/*
 * Asks to run one task with a TimeToExecuteSeconds value. Protobuf nests it under
 * ScheduledTaskRequest's tag 600, so its own tag 1 doesn't clash with TaskId.
 */
using System.Runtime.Serialization;
using ProtoBuf;

namespace jalneLio.Service.Contracts.Data.ScheduledTask.Requests
{
	[DataContract]
	[ProtoContract]
	public sealed class RunTaskRequest : ScheduledTaskRequest
	{
		// Необходим для протобафа.
		private RunTaskRequest () { }

		public RunTaskRequest ( int taskId, int timeToExecuteSeconds, string userName ) : base ( taskId, userName )
		{
			TimeToExecuteSeconds = timeToExecuteSeconds;
		}

		[DataMember]
		[ProtoMember( 1 )]
		public int TimeToExecuteSeconds { get; private set; }
	}
}
