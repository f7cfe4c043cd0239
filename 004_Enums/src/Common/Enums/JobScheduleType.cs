/*
 * Job schedule kind, either cron or interval, where cron is zero and the default.
 */
using System.Runtime.Serialization;

namespace jalneLio.Common.Enums;

[DataContract]
public enum JobScheduleType
{
    [EnumMember]
    CronJobType = 0,

    [EnumMember]
    IntervalJobType = 1,
}
