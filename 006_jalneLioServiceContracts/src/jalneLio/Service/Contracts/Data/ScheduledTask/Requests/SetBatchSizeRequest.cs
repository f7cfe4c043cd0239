/*
 * Asks to change one task's batch size and is carried under base tag 200. Unlike the matching
 * properties of its siblings, BatchSize has a public setter.
 */
using System.Runtime.Serialization;
using ProtoBuf;

namespace jalneLio.Service.Contracts.Data.ScheduledTask.Requests
{
	[DataContract]
	[ProtoContract]
	public sealed class SetBatchSizeRequest : ScheduledTaskRequest
	{
		// Необходим для протобафа.
		private SetBatchSizeRequest () { }

		public SetBatchSizeRequest ( int taskId, int batchSize, string userName ) : base ( taskId, userName )
		{
			BatchSize = batchSize;
		}

		[DataMember]
		[ProtoMember( 1 )]
		public int BatchSize { get; set; }
	}
}
