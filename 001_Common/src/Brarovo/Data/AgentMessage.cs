/*
 * Base data for an agent message about a device: subclasses set success, id and device id through
 * the full constructor, or leave them to the public setters.
 */
using System;

namespace Brarovo.Data
{
    /// <summary>Message from an agent about one of its devices.</summary>
    public abstract class AgentMessage
    {
        protected AgentMessage()
        {
        }

        protected AgentMessage(bool success, Guid? id, Guid? deviceId)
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
