/*
 * Describes one scheduled task for clients: its identity, type, priority, owner, status, timing,
 * failure counts, batch size, stage and progress, text fields for parameters, errors, results and
 * statistics, and two flags. The full constructor copies each argument into a property. It turns
 * the DateTimeOffset arguments into GrpcDateTimeOffset, the type that CreatedOn and LastExecuted
 * hold. All properties are public and settable, so the parameterless constructor followed by
 * setters builds the same object.
 */
using System;
using System.Runtime.Serialization;
using jalneLio.Common.Enums.ScheduledTasks;
using ProtoBuf;
using jalneLio.Common.Enums;
using jalneLio.Service.Contracts.CommonGrpc.Data;

namespace jalneLio.Service.Contracts.Data.ScheduledTask
{
	[DataContract]
	[ProtoContract]
	public class ScheduledTaskInfo
	{
		/// <summary>
		/// Leaves every property at its default, and callers then fill values through the public
		/// setters.
		/// </summary>
		public ScheduledTaskInfo () {}

		/// <summary>
		/// The parameter order differs from the protobuf tag order. For example, stage and progress
		/// come before sessionType here but take tags 19 and 20, after SessionType's 17; the tags,
		/// not this order, fix the wire layout.
		/// </summary>
		public ScheduledTaskInfo ( int id, string taskType, byte priority, DateTimeOffset createdOn, string companyName, string user, ScheduledTaskStatus status, string statusName, 
			DateTimeOffset? lastExecuted, int? executionTime, long totalExecutionTime, int fails, int totalFails, int maxFails, int executions, int batchSize, string stage, int progress, 
			string parameters, string error, string results, string description, SessionType sessionType, int? waitLockTimeout, string statistics, bool canManageTask, bool canBeRestored )
		{
			Id = id;
			TaskType = taskType;
			Priority = priority;
			// An explicit conversion to GrpcDateTimeOffset; CreatedOn is always set, since
			// createdOn isn't nullable.
			CreatedOn = (GrpcDateTimeOffset)createdOn;
			CompanyName = companyName;
			User = user;
			Status = status;
			StatusName = statusName;
			// Converts only when a value exists, so a missing lastExecuted leaves LastExecuted
			// null, which its non-required tag 9 allows.
			LastExecuted = lastExecuted.HasValue ? (GrpcDateTimeOffset)lastExecuted.Value : null;
			ExecutionTime = executionTime;
			TotalExecutionTime = totalExecutionTime;
			Fails = fails;
			TotalFails = totalFails;
			MaxFails = maxFails;
			Executions = executions;
			BatchSize = batchSize;
			Stage = stage;
			Progress = progress;
			Parameters = parameters;
			Error = error;
			Results = results;
			Description = description;
			SessionType = sessionType;
			WaitLockTimeout = waitLockTimeout;
			Statistics = statistics;
			CanManageTask = canManageTask;
			CanBeRestored = canBeRestored;
		}

		/// <summary>
		/// Each tag number below is fixed on the wire, and renumbering or reusing one breaks
		/// exchange with peers built on the current numbers. IsRequired on DataMember makes the
		/// data-contract serializer reject a payload that lacks that member.
		/// </summary>
		[DataMember( IsRequired = true )]
		[ProtoMember( 1, IsRequired = true )]
		public int Id { get; set; }

		[DataMember( IsRequired = true )]
		[ProtoMember( 2, IsRequired = true )]
		public string TaskType { get; set; }

		[DataMember( IsRequired = true )]
		[ProtoMember( 3, IsRequired = true )]
		public byte Priority { get; set; }

		[DataMember( IsRequired = true )]
		[ProtoMember( 4, IsRequired = true )]
		public GrpcDateTimeOffset CreatedOn { get; set; }

		[DataMember( IsRequired = true )]
		[ProtoMember( 5, IsRequired = true )]
		public string CompanyName { get; set; }

		[DataMember( IsRequired = true )]
		[ProtoMember( 6, IsRequired = true )]
		public string User { get; set; }

		[DataMember( IsRequired = true )]
		[ProtoMember( 7, IsRequired = true )]
		public ScheduledTaskStatus Status { get; set; }

		[DataMember( IsRequired = true )]
		[ProtoMember( 8, IsRequired = true )]
		public string StatusName { get; set; }

		[DataMember( IsRequired = false )]
		[ProtoMember( 9, IsRequired = false )]
		public GrpcDateTimeOffset LastExecuted { get; set; }

		[DataMember( IsRequired = false )]
		[ProtoMember( 10, IsRequired = false )]
		public int? ExecutionTime { get; set; }

		/// <summary>
		/// Marked not required although it is a non-nullable long, so an absent value simply reads
		/// back as 0.
		/// </summary>
		[DataMember( IsRequired = false )]
		[ProtoMember( 11, IsRequired = false )]
		public long TotalExecutionTime { get; set; }

		[DataMember( IsRequired = true )]
		[ProtoMember( 12, IsRequired = true )]
		public int Fails { get; set; }

		[DataMember( IsRequired = true )]
		[ProtoMember( 13, IsRequired = true )]
		public int TotalFails { get; set; }

		[DataMember( IsRequired = true )]
		[ProtoMember( 14, IsRequired = true )]
		public int MaxFails { get; set; }

		[DataMember( IsRequired = true )]
		[ProtoMember( 15, IsRequired = true )]
		public int Executions { get; set; }

		[DataMember( IsRequired = true )]
		[ProtoMember( 16, IsRequired = true )]
		public int BatchSize { get; set; }

		/// <summary>
		/// Optional like WaitLockTimeout below, so an absent value reads back as the enum's
		/// default.
		/// </summary>
		[DataMember( IsRequired = false )]
		[ProtoMember( 17, IsRequired = false )]
		public SessionType SessionType { get; set; }

		[DataMember( IsRequired = false )]
		[ProtoMember( 18, IsRequired = false )]
		public int? WaitLockTimeout { get; set; }

		[DataMember( IsRequired = false )]
		[ProtoMember( 19, IsRequired = false )]
		public string Stage { get; set; }

		/// <summary>
		/// Required, unlike Stage; Progress is a plain int with no range check here.
		/// </summary>
		[DataMember( IsRequired = true )]
		[ProtoMember( 20, IsRequired = true )]
		public int Progress { get; set; }

		[DataMember( IsRequired = false )]
		[ProtoMember( 21, IsRequired = false )]
		public string Parameters { get; set; }

		[DataMember( IsRequired = false )]
		[ProtoMember( 22, IsRequired = false )]
		public string Error { get; set; }

		[DataMember( IsRequired = false )]
		[ProtoMember( 23, IsRequired = false )]
		public string Results { get; set; }

		[DataMember( IsRequired = false )]
		[ProtoMember( 24, IsRequired = false )]
		public string Statistics { get; set; }

		[DataMember( IsRequired = false )]
		[ProtoMember( 25, IsRequired = false )]
		public string Description { get; set; }

		[DataMember( IsRequired = true )]
		[ProtoMember( 26, IsRequired = true )]
		public bool CanManageTask { get; set; }

		[DataMember( IsRequired = true )]
		[ProtoMember( 27, IsRequired = true )]
		public bool CanBeRestored { get; set; }
	}
}
