/*
 * Lifecycle states of a scheduled task, stored as explicit integers zero to five.
 */
namespace jalneLio.Common.Enums.ScheduledTasks;

public enum ScheduledTaskStatus
{
    Waiting = 0,
    InProgress = 1,
    Paused = 2,
    Completed = 3,
    Failed = 4,
    Cancelled = 5
}
