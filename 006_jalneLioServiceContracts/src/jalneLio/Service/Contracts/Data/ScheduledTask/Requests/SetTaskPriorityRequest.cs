/*
 * Asks to change one task's priority to a byte value from 0 to 255. Protobuf nests it under
 * ScheduledTaskRequest tag 100.
 */
using System.Runtime.Serialization;
using ProtoBuf;

namespace jalneLio.Service.Contracts.Data.ScheduledTask.Requests
{
	[DataContract]
	[ProtoContract]
	public sealed class SetTaskPriorityRequest : ScheduledTaskRequest
	{
		// Необходим для протобафа.
		private SetTaskPriorityRequest () { }

		public SetTaskPriorityRequest ( int taskId, byte priority, string userName ) : base ( taskId, userName )
		{
			Priority = priority;
		}

		[DataMember]
		[ProtoMember( 1 )]
		public byte Priority { get; private set; }
	}
}
