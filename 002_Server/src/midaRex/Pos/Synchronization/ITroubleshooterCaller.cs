/*
 * Contract for a helper process that reports whether it is alive and runs an application checked
 * against a signature.
 */
using System;
using Brarovo.Common.Deployment.Update;

namespace midaRex.Pos.Synchronization
{
    public interface ITroubleshooterCaller : IDisposable
    {
        bool IsAlive();

        RunApplicationResult RunApplication(string path, string signature, string parameters);
    }
}
