using System;

namespace midaRex.Pos.Synchronization
{
    /// <summary>
    /// Main answered that it is in a maintenance window.
    /// </summary>
    public class MaintenanceOnServerException : Exception
    {
        /// <summary>
        /// The message holds the body Main sent with its 503 answer.
        /// </summary>
        public MaintenanceOnServerException(string message)
            : base(message)
        {
        }
    }
}
