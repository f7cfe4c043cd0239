/*
 * Serializable description of a scheduled job: identity, job type name, enabled flag, timing
 * values (interval, Hangfire cron expression, repeat and refire counts), a JSON payload string and
 * the schedule kind.
 */
using System;
using System.Runtime.Serialization;
using jalneLio.Common.Enums;

namespace jalneLio.Service.Contracts.Data.AdminActions
{
	[DataContract]
	public class JobSchedule
	{
		[DataMember]
		public Guid Id { get; set; }

		[DataMember]
		public string Name { get; set; }

		[DataMember]
		public string Type { get; set; }

		[DataMember]
		public bool IsEnabled { get; set; }

		[DataMember]
		public int Interval { get; set; }

		[DataMember]
		public string HangfireCron { get; set; }

		[DataMember]
		public int? RepeatCount { get; set; }

		[DataMember]
		public int RefireCount { get; set; }

		[DataMember]
		public string DataJson { get; set; }

		[DataMember]
		public JobScheduleType ScheduleType { get; set; }

		/// <summary>
		/// CronDescription and Timeout are optional in the contract, so payloads without them still
		/// deserialize; Timeout is kept as text, not as a time span.
		/// </summary>
		[DataMember(IsRequired = false)]
		public string CronDescription { get; set; }

		[DataMember(IsRequired = false)]
		public string Timeout { get; set; }

		public JobSchedule()
		{
		}

		/// <summary>
		/// Copies every argument as given, without validation; the parameterless constructor leaves
		/// all members at their defaults for a serializer or initializer to fill.
		/// </summary>
		public JobSchedule(Guid id, string name, string type, bool isEnabled, int interval, string hangfireCron, int? repeatCount, int refireCount, string dataJson, JobScheduleType scheduleType,
			               string cronDescription, string timeout)
		{
			Id = id;
			Name = name;
			Type = type;
			IsEnabled = isEnabled;
			Interval = interval;
			HangfireCron = hangfireCron;
			RepeatCount = repeatCount;
			RefireCount = refireCount;
			DataJson = dataJson;
			ScheduleType = scheduleType;
			CronDescription = cronDescription;
			Timeout = timeout;
		}
	}
}
