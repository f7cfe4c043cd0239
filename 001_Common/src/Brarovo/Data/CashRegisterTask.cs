/*
 * Base for cash-register tasks; it adds nothing to AgentTask and only passes success, id and
 * device id to its constructor.
 */
using System;

namespace Brarovo.Data
{
    /// <summary>Agent task for a cash register.</summary>
    public abstract class CashRegisterTask : AgentTask
    {
        protected CashRegisterTask()
        {
        }

        protected CashRegisterTask(bool success, Guid? id, Guid? deviceId)
            : base(success, id, deviceId)
        {
        }
    }
}
