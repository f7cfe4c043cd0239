/*
 * Supplies the single URI that deployment updates are taken from.
 */
using System;

namespace Brarovo.Common.Deployment
{
    public interface IDeploymentUpdateConfig
    {
        Uri UpdateUri { get; }
    }
}
