using System;

namespace Brarovo.Data
{
    /// <summary>Task sent to an agent for one of its devices.</summary>
    public abstract class AgentTask
    {
        protected AgentTask()
        {
        }

        protected AgentTask(bool success, Guid? id, Guid? deviceId)
        {
            Success = success;
            Id = id;
            DeviceId = deviceId;
        }

        public bool Success { get; set; }

        public Guid? Id { get; set; }

        public Guid? DeviceId { get; set; }
    }
}
