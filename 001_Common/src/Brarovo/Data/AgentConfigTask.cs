using System;

namespace Brarovo.Data
{
    /// <summary>Agent task that changes the agent's configuration.</summary>
    public abstract class AgentConfigTask : AgentTask
    {
        protected AgentConfigTask()
        {
        }

        protected AgentConfigTask(bool success, Guid? id, Guid? deviceId)
            : base(success, id, deviceId)
        {
        }
    }
}
