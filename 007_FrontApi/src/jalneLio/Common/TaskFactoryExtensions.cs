/*
 * Starts an action through the factory with the LongRunning hint, for work that holds its thread.
 */
using System;
using System.Threading.Tasks;

namespace jalneLio.Common
{
    public static class TaskFactoryExtensions
    {
        public static Task StartLong(this TaskFactory factory, Action action)
        {
            return factory.StartNew(action, TaskCreationOptions.LongRunning);
        }
    }
}
