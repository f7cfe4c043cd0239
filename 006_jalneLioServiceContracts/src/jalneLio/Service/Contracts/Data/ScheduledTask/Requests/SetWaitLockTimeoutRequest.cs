/*
 * Asks to change one task's wait-lock timeout. The value is nullable, so a request may carry no
 * timeout at all; protobuf nests it under base tag 300.
 */
using System.Runtime.Serialization;
using ProtoBuf;

namespace jalneLio.Service.Contracts.Data.ScheduledTask.Requests
{
	[DataContract]
	[ProtoContract]
	public sealed class SetWaitLockTimeoutRequest : ScheduledTaskRequest
	{
		// Необходим для протобафа.
		private SetWaitLockTimeoutRequest () { }

		public SetWaitLockTimeoutRequest ( int taskId, int? waitLockTimeout, string userName ) : base ( taskId, userName )
		{
			WaitLockTimeout = waitLockTimeout;
		}

		[DataMember]
		[ProtoMember( 1 )]
		public int? WaitLockTimeout { get; private set; }
	}
}
