/*
 * Operations on a scheduled task: pause, resume, cancel or restart.
 */
namespace jalneLio.Service.Contracts.Data.ScheduledTask
{
    public enum ScheduledTaskOperationType
    {
        Pause = 0,
        Resume = 1,
        Cancel = 2,
        Restart = 3
    }
}
