/*
 * Status snapshot of one include-in-network scheduled task, carried both as a data contract and as
 * a protobuf message. The public constructor copies its arguments and converts the optional
 * last-run time into the gRPC date type. The protected constructor serves serializers and
 * subclasses. Protobuf identifies members by the numbers in ProtoMember, so those numbers must
 * stay unique and unchanged for existing readers to decode the message.
 */
using System;
using System.Runtime.Serialization;
using jalneLio.Common.Enums.ScheduledTasks;
using jalneLio.Service.Contracts.CommonGrpc.Data;
using ProtoBuf;

namespace jalneLio.Service.Contracts.Data.ScheduledTask {
	[DataContract]
	[ProtoContract]
	public class IncludeInNetworkProgressInfo {
		protected IncludeInNetworkProgressInfo() { }

		public IncludeInNetworkProgressInfo(
			int id,
			string crmId,
			string oldCrmId,
			ScheduledTaskStatus status,
			DateTimeOffset? lastExecuted,
			long totalExecutionTime,
			int fails,
			int executions,
			string stage,
			string error) {
			Id = id;
			CrmId = crmId;
			OldCrmId = oldCrmId;
			Status = status;
			// A missing time stays null rather than being cast, since only a present value can be
			// converted to GrpcDateTimeOffset.
			LastExecuted = lastExecuted.HasValue ? (GrpcDateTimeOffset)lastExecuted.Value : null;
			TotalExecutionTime = totalExecutionTime;
			Fails = fails;
			Executions = executions;
			Stage = stage;
			Error = error;
		}

		[DataMember(IsRequired = true)]
		[ProtoMember(1, IsRequired = true)]
		public int Id { get; set; }

		[DataMember(IsRequired = false)]
		[ProtoMember(2, IsRequired = false)]
		public string CrmId { get; set; }

		[DataMember(IsRequired = false)]
		[ProtoMember(3, IsRequired = false)]
		public string OldCrmId { get; set; }

		[DataMember(IsRequired = true)]
		[ProtoMember(4, IsRequired = true)]
		public ScheduledTaskStatus Status { get; set; }

		[DataMember(IsRequired = false)]
		[ProtoMember(5, IsRequired = false)]
		public GrpcDateTimeOffset LastExecuted { get; set; }

		/// <summary>
		/// Marked optional, but a long always has a value, so an absent field reads back as 0.
		/// </summary>
		[DataMember(IsRequired = false)]
		[ProtoMember(6, IsRequired = false)]
		public long TotalExecutionTime { get; set; }

		[DataMember(IsRequired = true)]
		[ProtoMember(7, IsRequired = true)]
		public int Fails { get; set; }

		[DataMember(IsRequired = true)]
		[ProtoMember(8, IsRequired = true)]
		public int Executions { get; set; }

		[DataMember(IsRequired = false)]
		[ProtoMember(9, IsRequired = false)]
		public string Stage { get; set; }

		[DataMember(IsRequired = false)]
		[ProtoMember(10, IsRequired = false)]
		public string Error { get; set; }
	}
}
