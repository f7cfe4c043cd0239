/*
 * Base data for the result of an agent task on a device: which agent and task it came from,
 * whether it succeeded, a message, a warnings flag and a local time. The full constructor copies
 * each argument into its public property; the empty one leaves every property at its default, so a
 * caller can fill it through the setters.
 */
using System;

namespace Brarovo.Data
{
    /// <summary>Result of an agent task run on a device.</summary>
    public abstract class AgentOkDeviceResult
    {
        protected AgentOkDeviceResult()
        {
        }

        protected AgentOkDeviceResult(Guid? agentId, long localTime, string name, Guid? taskId, bool success, string message, bool warnings, Guid? deviceId)
        {
            AgentId = agentId;
            LocalTime = localTime;
            Name = name;
            TaskId = taskId;
            Success = success;
            Message = message;
            Warnings = warnings;
            DeviceId = deviceId;
        }

        public Guid? AgentId { get; set; }

        public long LocalTime { get; set; }

        public string Name { get; set; }

        public Guid? TaskId { get; set; }

        public bool Success { get; set; }

        public string Message { get; set; }

        public bool Warnings { get; set; }

        public Guid? DeviceId { get; set; }
    }
}
