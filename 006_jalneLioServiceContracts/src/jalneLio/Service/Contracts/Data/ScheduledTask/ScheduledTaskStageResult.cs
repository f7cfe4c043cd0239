/*
 * Tracks one task stage over repeated iterations: it counts iterations and failures, sums
 * progress, and adds each iteration's elapsed milliseconds to ExecutionTime.
 */
using System;
using System.Runtime.Serialization;
using ProtoBuf;
using jalneLio.Common;

namespace jalneLio.Service.Contracts.Data.ScheduledTask
{
	[DataContract]
	public class ScheduledTaskStageResult
	{
		public ScheduledTaskStageResult () {}

		public ScheduledTaskStageResult( string stage )
		{
			Stage = stage;
			StartedOn = SystemTime.NowOffset; 
			ExecutionTime = 0;
		}

		[DataMember]
		public string Stage { get; set; }

		[DataMember( IsRequired = true )]
		public DateTimeOffset StartedOn { get; set; }

		[DataMember( IsRequired = true )]
		public DateTimeOffset LastSessionStart { get; set; }

		[DataMember( IsRequired = false )]
		public int ExecutionTime { get; set; }

		[DataMember( IsRequired = true )]
		public int Fails { get; set; }

		[DataMember( IsRequired = true )]
		public int Progress { get; set; }

		[DataMember]
		public int Iterations { get; set; }

		[DataMember]
		public string LastErrorMessage { get; set; }

		/// <summary>
		/// Call this before SetSuccessfulIteration or SetFailedIteration, since both measure from
		/// the LastSessionStart stamped here.
		/// </summary>
		public void StartIteration()
		{
			Iterations++;
			LastSessionStart = SystemTime.NowOffset;
		}

		/// <summary>
		/// Adds to the running total rather than replacing it, so 30 followed by ReportProgress(20)
		/// gives 50.
		/// </summary>
		public void ReportProgress(int progress)
		{
			Progress += progress;
		}

		public void SetSuccessfulIteration()
		{
			// A start at 12:00:00.000 and a finish at 12:00:02.500 add 2500, and the cast drops
			// fractional milliseconds.
			ExecutionTime += (int)( SystemTime.NowOffset - LastSessionStart ).TotalMilliseconds;
		}

		public void SetFailedIteration( string errorMessage )
		{
			ExecutionTime += (int)( SystemTime.NowOffset - LastSessionStart ).TotalMilliseconds;
			Fails++;
			LastErrorMessage = errorMessage;
		}

		/// <summary>
		/// Copies every stored value into a new instance that is independent of this one.
		/// </summary>
		public ScheduledTaskStageResult MakeCopy()
		{
			return new ScheduledTaskStageResult
			{
				ExecutionTime = ExecutionTime,
				Fails = Fails,
				Progress = Progress,
				Iterations = Iterations,
				LastErrorMessage = LastErrorMessage,
				Stage = Stage,
				LastSessionStart = LastSessionStart,
				StartedOn = StartedOn
			};
		}
	}
}
